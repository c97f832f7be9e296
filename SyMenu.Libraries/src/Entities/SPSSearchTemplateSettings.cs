using System.Collections.Generic;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// A saved search of the SPS program list: Template is the query text, Hint the tooltip that
    /// explains it.
    /// </summary>
    public class SPSSearchTemplateSettings
    {
        public string Template { get; private set; }
        public string Hint { get; private set; }

        public SPSSearchTemplateSettings(string template, string hint)
        {
            Template = template;
            Hint = hint;
        }

        /// <summary>
        /// The patterns offered when the user has none saved or resets them: one for each search
        /// hint in LangHelper, in the current language.
        /// </summary>
        public static List<SPSSearchTemplateSettings> HidrateDefaultSPSTemplateSettings()
        {
            return new List<SPSSearchTemplateSettings>
            {
                new SPSSearchTemplateSettings("zip", string.Format(LangHelper.FormSPS_SearchHint00, "zip")),
                new SPSSearchTemplateSettings(":update", LangHelper.FormSPS_SearchHint01),
                new SPSSearchTemplateSettings(":added", LangHelper.FormSPS_SearchHint02),
                new SPSSearchTemplateSettings(":category internet", string.Format(LangHelper.FormSPS_SearchHint03, "internet")),
                new SPSSearchTemplateSettings(":publisher nirsoft", string.Format(LangHelper.FormSPS_SearchHint04, "nirsoft")),
                new SPSSearchTemplateSettings(":description :name zip", string.Format(LangHelper.FormSPS_SearchHint05, "zip")),
                new SPSSearchTemplateSettings(":added :name zip", string.Format(LangHelper.FormSPS_SearchHint06, "zip")),
            };
        }
    }
}

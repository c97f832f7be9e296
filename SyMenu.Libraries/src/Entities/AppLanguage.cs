using System;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// A language SyMenu can be shown in. Description reads "English name - native name", e.g.
    /// "Italian - Italiano"; IsOfficial is false for languages found only as a file in the
    /// language folder.
    /// </summary>
    public class AppLanguage : IComparable<AppLanguage>
    {
        public string Culture { get; private set; }
        public string Description { get; private set; }
        public bool IsOfficial { get; private set; }

        /// <summary>
        /// The native part of the description ("Italiano" for "Italian - Italiano"), or the whole
        /// description when it has no " - ".
        /// </summary>
        public string LanguageOriginalName
        {
            get
            {
                int index = Description.IndexOf(" - ");
                return index > -1 ? Description.Substring(index + 3) : Description;
            }
        }

        public AppLanguage(string culture, string description) : this(culture, description, true)
        {
        }

        public AppLanguage(string culture, string description, bool isOfficial)
        {
            Culture = culture;
            Description = description == null ? string.Empty : description;
            IsOfficial = isOfficial;
        }

        /// <summary>
        /// Languages sort by description, as they are listed to the user.
        /// </summary>
        public int CompareTo(AppLanguage other)
        {
            return other == null ? 1 : string.Compare(Description, other.Description, StringComparison.CurrentCultureIgnoreCase);
        }
    }
}

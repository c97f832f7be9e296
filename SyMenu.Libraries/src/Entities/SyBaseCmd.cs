/*
 * Holds the launch settings shared by command entries (parameters, admin and output flags, working
 * directory, environment variables and credentials) and moves them between XML and properties. The
 * XML constructor reads the advancedParameters block first, then a legacy customPath block that,
 * when present, overrides those values. GetXmlElementFromInstance writes only the
 * advancedParameters form, so a loaded legacy entry is saved in the new shape.
 */
using System;
using System.Xml.Linq;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    public abstract class SyBaseCmd : SyBasePathEntity
    {
        public abstract override string className { get; set; }
        public abstract bool VerifyCmd();

        public string Param { get; set; }
        public bool RunAsAdmin { get; set; }
        public bool CommandOutput { get; set; }
        public bool IsAdvancedParametersEnabled { get; set; }
        public string WorkingDirFolder {
            get { return _WorkingDir; }
            // Quotes are stripped and whitespace trimmed, and null becomes empty, so the getter
            // never returns null; for example ` "C:\Tools" ` is stored as C:\Tools.
            set { _WorkingDir = value != null ? value.Replace("\"", String.Empty).Trim() : String.Empty; }
        }
        public string EnvironmentVariables { get; set; }
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }

        private string _WorkingDir = string.Empty;
        public string ClassDescription = "BaseCmd";

        public SyBaseCmd()
        {
        }
        
        public SyBaseCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param) : base(parent, appDrive, name, pathIcon, path, String.Empty)
        {
            // Both flags start false, and the advanced parameters keep their defaults.
            this.RunAsAdmin = false;
            this.CommandOutput = false;
            this.Param = param;
        }
        public SyBaseCmd(ISyContainer parent, string appDrive, XElement el) : base(parent, appDrive, el)
        {
            // The comparison ignores case, so "True" or "TRUE" enables the flag, while a missing
            // element or any other text leaves it false.
            this.RunAsAdmin = String.Compare(XDocumentHelper.ValueFromChildElement("runAsAdmin", el), "true", true) == 0;
            this.CommandOutput = String.Compare(XDocumentHelper.ValueFromChildElement("out", el), "true", true) == 0;
            this.Param = XDocumentHelper.ValueFromChildElement("param", el);

            XElement advParam = el.Element("advancedParameters");
            if (advParam != null)
            {
                IsAdvancedParametersEnabled = XDocumentHelper.ValueFromAttribute("enabled", advParam, false);
                EnvironmentVariables = XDocumentHelper.ValueFromChildElement("environmentVariables", advParam);
                WorkingDirFolder = XDocumentHelper.ValueFromChildElement("workingdir", advParam);
            }

            // deprecated format
            XElement elAdvancedParams = el.Element("customPath");
            // This block runs after advancedParameters, so when both exist it replaces the working
            // directory and appends its variables after the existing ones.
            if (elAdvancedParams != null)
            {
                IsAdvancedParametersEnabled = true;
                WorkingDirFolder = XDocumentHelper.ValueFromChildElement("workingdir", elAdvancedParams);

                AddOldSchoolAdvancedParamToNewOne(elAdvancedParams, "appdata", "APPDATA");
                AddOldSchoolAdvancedParamToNewOne(elAdvancedParams, "userprofiles", "USERPROFILE");
                AddOldSchoolAdvancedParamToNewOne(elAdvancedParams, "programfiles", "ProgramFiles");
                AddOldSchoolAdvancedParamToNewOne(elAdvancedParams, "homepath", "HOMEPATH");
            }
        }
        
        /// <summary>
        /// A non-empty legacy value becomes one newKey=value line, with Environment.NewLine
        /// inserted only if text is already present. For example, appdata "X" and then homepath "Y"
        /// give "APPDATA=X" and "HOMEPATH=Y" on two lines.
        /// </summary>
        private void AddOldSchoolAdvancedParamToNewOne(XElement elCustomPath, string key, string newKey)
        {
            var userProfiles = XDocumentHelper.ValueFromChildElement(key, elCustomPath);
            if (!string.IsNullOrEmpty(userProfiles))
            {
                var separator = string.Empty;
                if (!string.IsNullOrEmpty(this.EnvironmentVariables))
                {
                    separator = Environment.NewLine;
                }
                this.EnvironmentVariables += $"{separator}{newKey}={userProfiles}";
            }
        }

        internal override XElement GetXmlElementFromInstance()
        {
            var el = base.GetXmlElementFromInstance();
            // Flags and Param are written only when set, so false flags and an empty Param produce
            // no element, which the reader treats as false or absent.
            if (RunAsAdmin) el.Add(new XElement("runAsAdmin", RunAsAdmin.ToString()));
            if (CommandOutput) el.Add(new XElement("out", CommandOutput.ToString()));
            if (!string.IsNullOrEmpty(Param)) el.Add(new XElement("param", Param));

            var elAdvancedParams = new XElement("advancedParameters");
            elAdvancedParams.Add(new XAttribute("enabled", IsAdvancedParametersEnabled.ToString()));
            var advancedParamsWasAdded = false;

            if (!string.IsNullOrEmpty(EnvironmentVariables))
            {
                elAdvancedParams.Add(new XElement("environmentVariables", EnvironmentVariables));
                advancedParamsWasAdded = true;
            }

            if (!string.IsNullOrEmpty(WorkingDirFolder))
            {
                elAdvancedParams.Add(new XElement("workingdir", WorkingDirFolder));
                advancedParamsWasAdded = true;
            }

            // The block and its enabled attribute are saved only if it holds variables or a
            // working directory, so an enabled flag with neither is not written.
            if (advancedParamsWasAdded)
            {
                el.Add(elAdvancedParams);
            }
            return el;
        }
    }
}

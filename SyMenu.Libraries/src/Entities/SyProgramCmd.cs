/*
 * Models a menu entry that launches a program, built either from a name and path or from a saved
 * XML element, and written back to XML by GetXmlElementFromInstance using the same element and
 * attribute names the XML constructor reads. Whether the executable can be found is cached in
 * ExecutableExits. VerifyCmd recomputes it in both constructors and whenever PathOriginal is set
 * through this class. GetIconItem reads that flag to choose between a normal, run-as-admin or
 * disabled icon.
 */
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Program command that adds an extension list, single-instance flags, shortcut and gesture
    /// strings, a URL and a version to the base command.
    /// </summary>
    [Serializable]
    public class SyProgramCmd : SyBaseCmd, ISyUrl
    {
        #region Branch : SyProgramCmd
        [DependOnProperty("DesktopShortcut", true)]
        public override string className { get; set; }

        // Branch : SyProgramCmd-Extensions
        public bool IsExtensionManagerEnabled { get; set; }
        /// <summary>
        /// Written under an "extensions" element with an "enabled" attribute, but only when the
        /// list is non-empty, so an enabled flag with no extensions is not saved.
        /// </summary>
        public List<string> Extensions { get; set; }

        public bool OneInstanceOnly { get; set; }
        /// <summary>
        /// Saved only when OneInstanceOnly is true, so with OneInstanceOnly false this value reads
        /// back as false on the next load.
        /// </summary>
        public bool OneInstanceOnlySuppressNotification { get; set; }
        public string Shortcut { get; set; }
        public string Gesture { get; set; }
        public string Url { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// Holds the last VerifyCmd result; it stays false in the parameterless constructor because
        /// no check runs there.
        /// </summary>
        public bool ExecutableExits { get; set; }
        public bool DesktopShortcut { get; set; }
        /// <summary>
        /// Each constructor calls this first in its body, after the base constructor, so these
        /// properties start from known defaults before being filled from arguments or XML.
        /// </summary>
        private void InitializeProperties()
        {
            className = "SyProgramCmd";
            Extensions = new List<string>(10);
            IsExtensionManagerEnabled = false;
            OneInstanceOnly = false;
            OneInstanceOnlySuppressNotification = false;
            Shortcut = string.Empty;
            Gesture = string.Empty;
            Url = string.Empty;
            Version = string.Empty;
            DesktopShortcut = false;
        }
        public string ClassDescription = LangHelper.SyMenu_SyProgramCmd_classNameDescription;

        public SyProgramCmd()
        {
            InitializeProperties();
        }

        /// <summary>
        /// Passes a null path to the base and then assigns PathOriginal through the hiding
        /// property, so its setter runs VerifyCmd.
        /// </summary>
        public SyProgramCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param)
            : base(parent, appDrive, name, null, pathIcon, param)
        {
            InitializeProperties();
            PathOriginal = path;

            if (!string.IsNullOrEmpty(PathOriginal))
            {
                // Item1 is the file version and Item2 the file description.
                Tuple<string, string> tupleFileVersion = FilesFoldersHelper.GetFileVersion(PathOriginal);
                this.Version = tupleFileVersion.Item1;
                this.Description = tupleFileVersion.Item2;

                // Runs the check again after Version and Description are set, so the flag matches
                // the final state.
                this.ExecutableExits = VerifyCmd();
            }
        }

        /// <summary>
        /// Missing boolean attributes default to false. The string values come from child elements.
        /// </summary>
        public SyProgramCmd(ISyContainer parent, string appDrive, XElement el) : base(parent, appDrive, el)
        {
            InitializeProperties();

            XElement xExtensions = el.Element("extensions");

            if (xExtensions != null)
            {
                IsExtensionManagerEnabled = XDocumentHelper.ValueFromAttribute("enabled", xExtensions, false);
                // Each "ext" child is appended in document order, and duplicates are kept.
                foreach (var ext in el.Element("extensions").Elements("ext").Select(f => new { Ext = f.Value }))
                {
                    this.Extensions.Add(ext.Ext);
                }
            }

            Shortcut = XDocumentHelper.ValueFromChildElement("shortcut", el);
            Gesture = XDocumentHelper.ValueFromChildElement("gesture", el);
            OneInstanceOnly = XDocumentHelper.ValueFromAttribute("oneinstance", el, false);
            OneInstanceOnlySuppressNotification = XDocumentHelper.ValueFromAttribute("oneinstancesuppressnotification", el, false);
            Url = XDocumentHelper.ValueFromChildElement("url", el);
            Version = XDocumentHelper.ValueFromChildElement("version", el);
            DesktopShortcut = XDocumentHelper.ValueFromAttribute("desktopshortcut", el, false);
            // Evaluated last, after the base constructor and all fields above are loaded.
            ExecutableExits = VerifyCmd();
        }

        /// <summary>
        /// Hides the base property, so only assignments made through a SyProgramCmd-typed reference
        /// refresh ExecutableExits. An assignment through a base-typed reference skips the check.
        /// </summary>
        public new string PathOriginal
        {
            get
            {
                return base.PathOriginal;
            }
            set
            {
                base.PathOriginal = value;
                ExecutableExits = VerifyCmd();
            }
        }
        /// <summary>
        /// Starts from the base element, renames it to className, then adds only the non-default
        /// values, so the XML constructor falls back to defaults for anything omitted.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement elProgramItem = base.GetXmlElementFromInstance();
            elProgramItem.Name = className.ToString();

            if (Extensions.Count > 0)
            {
                // bool.ToString gives "True" or "False", lowered here to "true" or "false".
                XElement xElementExtList = new XElement("extensions", new XAttribute("enabled", this.IsExtensionManagerEnabled.ToString().ToLower()));
                elProgramItem.Add(xElementExtList);
                foreach (var item in Extensions)
                {
                    XElement xElementExt = new XElement("ext");
                    xElementExt.Value = item;
                    xElementExtList.Add(xElementExt);
                }
            }

            if (!string.IsNullOrEmpty(Shortcut))
            {
                elProgramItem.Add(new XElement("shortcut", Shortcut));
            }

            if (!string.IsNullOrEmpty(Gesture))
            {
                elProgramItem.Add(new XElement("gesture", Gesture));
            }

            if (OneInstanceOnly)
            {
                // "oneinstance" uses bool.TrueString ("True"). The suppress attribute is built
                // from a bool, which XAttribute writes as "true" or "false".
                elProgramItem.Add(new XAttribute("oneinstance", bool.TrueString));
                elProgramItem.Add(new XAttribute("oneinstancesuppressnotification", this.OneInstanceOnlySuppressNotification));
            }

            if (!string.IsNullOrEmpty(Url))
            {
                if (Url.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase))
                {
                    Url = "http://" + Url;
                }
                elProgramItem.Add(new XElement("url", Url));
            }

            if (!string.IsNullOrEmpty(Version))
            {
                elProgramItem.Add(new XElement("version", Version));
            }

            if (DesktopShortcut)
            {
                elProgramItem.Add(new XAttribute("desktopshortcut", bool.TrueString));
            }

            return elProgramItem;
        }

        /// <summary>
        /// Ottiene l'icona associata al SyCommand
        /// </summary>
        /// <returns></returns>
        public override SyIcon GetIconItem()
        {
            // A found executable gets the run-as-admin or plain icon depending on RunAsAdmin. A
            // missing one always gets the disabled icon, and RunAsAdmin is ignored. The icon path
            // is resolved against the application base each time.
            if (ExecutableExits && this.RunAsAdmin)
            {
                return AppIconService.Instance.GetIcoFileRunAsAdmin(ConfigurationHelper.RelativePathResolveSyMenuBase(PathIcon), AppIconService.Instance.Program);
            }
            else if (ExecutableExits)
            {
                return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(PathIcon), AppIconService.Instance.Program);
            }
            else
            {
                return AppIconService.Instance.GetIcoFileDisabled(ConfigurationHelper.RelativePathResolveSyMenuBase(PathIcon), AppIconService.Instance.Program);
            }
        }

        /// <summary>
        /// Checks in order: the resolved real path, then the working folder plus the virtual path
        /// when advanced parameters are on, then each PATH directory plus the virtual path. The
        /// first hit returns true.
        /// </summary>
        public override bool VerifyCmd()
        {
            try
            {
                if (!string.IsNullOrEmpty(PathReal) && File.Exists(PathReal))
                {
                    return true;
                }
                else if (!string.IsNullOrEmpty(WorkingDirFolder) && IsAdvancedParametersEnabled)
                {
                    // The working folder may be relative, so it is resolved against the
                    // application base before being combined with PathVirtual.
                    string workingDirFolder = ConfigurationHelper.RelativePathResolveSyMenuBase(WorkingDirFolder);

                    if (!string.IsNullOrEmpty(workingDirFolder) &&
                        File.Exists(Path.Combine(workingDirFolder, PathVirtual)))
                    {
                        return true;
                    }
                }

                //
                // Cerca nel PATH della postazione
                //
                string[] arPath = Environment.GetEnvironmentVariables()["Path"].ToString().Split(';');

                // An empty PATH entry, such as one after a trailing ';', combines to PathVirtual
                // alone and so is tested relative to the current directory.
                foreach (string itemPathTest in arPath)
                {
                    if (File.Exists(Path.Combine(itemPathTest, PathVirtual)))
                    {
                        return true;
                    }
                }
            }
            catch { }
            // Also reached when any check above throws, because the empty catch swallows the
            // exception.
            return false;
        }

        /// <summary>
        /// For a PathReal of "C:\Tools\app.exe" this returns "app". It returns empty if the call
        /// throws, and null if PathReal is null.
        /// </summary>
        public string CommandFileName()
        {
            string result = string.Empty;
            try
            {
                result = Path.GetFileNameWithoutExtension(this.PathReal);
            }
            catch { }
            return result;
        }
        #endregion
    }
}

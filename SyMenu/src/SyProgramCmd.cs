/*
 * Represents a program entry of the menu, built either from a path (reading the file's version and
 * description) or from a saved XML element, and turned back into XML by GetXmlElementFromInstance.
 * Both constructors first reset every field through InitializeProperties and only then fill in
 * values, so anything set earlier would be overwritten. The custom-path folders, extension list,
 * shortcut, gesture, single-instance flag, URL and version are written only when they differ from
 * those defaults. VerifyCmd and CommandFileName work on the resolved PathReal, and VerifyCmd also
 * searches the directories listed in the Path environment variable.
 */
using System;
using System.Collections.Generic;
using System.Xml.XLinq;
using System.IO;
using System.Query;
using SyMenu.Interfaces;
using SyMenu.Helpers;
using SyMenu.Services;

namespace SyMenu
{
    /// <summary>
    /// Adds to the shared command properties the per-program folder overrides, handled extensions
    /// and launch options that are stored in the configuration file.
    /// </summary>
    public class SyProgramCmd : SyBaseCmd, ISyUrl
    {
        private string classNameValue;
        private string appDrive;
        private string workingDirFolder;
        private string programFilesFolder;
        private string userProfilesFolder;
        private string appDataFolder;
        private string homePathFolder;
        /// <summary>
        /// True while the custom-path folders are unused; it turns false whenever a customPath
        /// element is read, and only then are the folders serialized.
        /// </summary>
        private bool isCustomPathDefault;
        private bool isExtensionFeatureEnabled;
        /// <summary>
        /// Created with capacity 10 by InitializeProperties; the XML constructor appends entries to
        /// it in document order, keeping duplicates.
        /// </summary>
        private List<string> lstExtensions;
        private bool oneInstanceOnly;
        private string shortcut;
        private string gesture;
        private string url;
        private string version;

        #region PROPERTIES

        /// <summary>
        /// Specifies the className used when this item is instanced inside a SyMenu configuration file
        /// </summary>
        public override string className
        {
            get { return this.classNameValue; }
            set { this.classNameValue = value; }
        }

        public string AppDrive
        {
            get { return this.appDrive; }
            set { this.appDrive = value; }
        }

        public string WorkingDirFolder
        {
            get { return this.workingDirFolder; }
            set { this.workingDirFolder = value; }
        }

        public string ProgramFilesFolder
        {
            get { return this.programFilesFolder; }
            set { this.programFilesFolder = value; }
        }

        public string UserProfilesFolder
        {
            get { return this.userProfilesFolder; }
            set { this.userProfilesFolder = value; }
        }

        public string AppDataFolder
        {
            get { return this.appDataFolder; }
            set { this.appDataFolder = value; }
        }

        public string HomePathFolder
        {
            get { return this.homePathFolder; }
            set { this.homePathFolder = value; }
        }

        public bool IsCustomPathDefault
        {
            get { return this.isCustomPathDefault; }
            set { this.isCustomPathDefault = value; }
        }

        public bool IsExtensionManagerEnabled
        {
            get { return this.isExtensionFeatureEnabled; }
            set { this.isExtensionFeatureEnabled = value; }
        }

        public List<string> Extensions
        {
            get { return this.lstExtensions; }
            set { this.lstExtensions = value; }
        }

        public bool OneInstanceOnly
        {
            get { return this.oneInstanceOnly; }
            set { this.oneInstanceOnly = value; }
        }

        public string Shortcut
        {
            get { return this.shortcut; }
            set { this.shortcut = value; }
        }

        public string Gesture
        {
            get { return this.gesture; }
            set { this.gesture = value; }
        }

        /// <summary>
        /// Returns the URL for the website of the applicacion
        /// </summary>
        /// <value>The URL.</value>
        public string Url
        {
            get { return this.url; }
            set { this.url = value; }
        }

        /// <summary>
        /// Application version. SyMenu automatically parses this field from the program files if it's available. Can be edited by the user as well.
        /// </summary>
        /// <value>The version.</value>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        #endregion PROPERTIES

        /// <summary>
        /// This field has the same name as the base field, so code holding a SyBaseCmd reference
        /// still reads the base text rather than this localized description.
        /// </summary>
        public string ClassDescription = LangHelper.SyMenu_SyProgramCmd_classNameDescription;

        /// <summary>
        /// Initializes a new instance with empty properties to be filled later.
        /// </summary>
        public SyProgramCmd(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string param)
            : base(parent, appDrive, name, path, pathIcon, param)
        {
            // Must run before the version is read, because InitializeProperties resets Version to
            // an empty string.
            InitializeProperties();
            if (!string.IsNullOrEmpty(path))
            {
                // The first tuple item becomes the version and the second the description; nothing
                // is read when the path is null or empty.
                Tuple<string, string> fileVersion = FilesFolderHelper.GetFileVersion(path);
                this.Version = fileVersion.Param1;
                base.Description = fileVersion.Param2;
            }

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SyProgramCmd"/> class from the XElement.
        /// </summary>
        /// <param name="el">The el.</param>
        public SyProgramCmd(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            // Defaults are set before parsing, so a missing customPath or extensions element
            // leaves those fields at their defaults.
            InitializeProperties();
            XElement item = el.Element("customPath");
            if (item != null)
            {
                //customPath es opcional, los antiguos formatos no tienen porque tenerlo pero la segunda vez que guardes el archivo lo tendrán.

                //Siempre que se encuentra el elemento customPath se cogen sus valores y se asume que no son los que hay por defecto.
                this.IsCustomPathDefault = false;
                this.AppDataFolder = this.ValueFromChildElement("appdata", item);
                this.AppDrive = this.ValueFromChildElement("appdrive", item);
                this.HomePathFolder = this.ValueFromChildElement("homepath", item);
                this.ProgramFilesFolder = this.ValueFromChildElement("programfiles", item);
                this.UserProfilesFolder = this.ValueFromChildElement("userprofiles", item);
                this.WorkingDirFolder = this.ValueFromChildElement("workingdir", item);
            }

            item = el.Element("extensions");
            if (item != null)
            {
                // A missing enabled attribute gives false.
                this.IsExtensionManagerEnabled = this.ValueFromAttribute("enabled", item, false);

                // The extensions element is looked up again here; each ext child's text becomes
                // one list entry.
                var extensions = from i in el.Element("extensions").Elements("ext") select new { Ext = i.Value };
                foreach (var ext in extensions)
                {
                    this.Extensions.Add(ext.Ext);
                }
            }

            this.Shortcut = this.ValueFromChildElement("shortcut", el);
            this.Gesture = this.ValueFromChildElement("gesture", el);
            // The single-instance flag is stored as an attribute of the item element, not as a
            // child element like the other values.
            this.OneInstanceOnly = this.ValueFromAttribute("oneinstance", el, false);
            this.Url = this.ValueFromChildElement("url", el);
            this.Version = this.ValueFromChildElement("version", el);
        }

        /// <summary>
        /// Initializes property variables to its default values
        /// </summary>
        private void InitializeProperties()
        {
            // This value is also the element name given to the XML produced by
            // GetXmlElementFromInstance.
            this.className = "SyProgramCmd";
            this.AppDrive = String.Empty;
            this.WorkingDirFolder = String.Empty;
            this.ProgramFilesFolder = String.Empty;
            this.UserProfilesFolder = String.Empty;
            this.AppDataFolder = String.Empty;
            this.HomePathFolder = String.Empty;
            this.Extensions = new List<string>(10);
            this.IsCustomPathDefault = true;
            this.IsExtensionManagerEnabled = false;
            this.OneInstanceOnly = false;
            this.Shortcut = String.Empty;
            this.Gesture = String.Empty;
            this.Url = String.Empty;
            this.Version = String.Empty;
        }


        #region ISyProgramCmd Members

        /// <summary>
        /// Appends the main attributes in the XML attribute
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            //Gets the element with the common values for the instance.
            XElement retVal = base.GetXmlElementFromInstance();

            //renames the element to adopt the specific class name.
            retVal.Name = this.className;

            //Differs to verify and construct the xml only if the customPath is enabled.
            if (!this.IsCustomPathDefault)
            {
                // Only non-empty folders are written, so with all folders empty an empty
                // customPath element is still saved, and reloading it sets IsCustomPathDefault to
                // false again.
                XElement elCustomPath = new XElement("customPath");
                if (this.AppDataFolder != String.Empty) elCustomPath.Add(new XElement("appdata", this.AppDataFolder));
                if (this.AppDrive != String.Empty) elCustomPath.Add(new XElement("appdrive", this.AppDrive));
                if (this.HomePathFolder != String.Empty) elCustomPath.Add(new XElement("homepath", this.HomePathFolder));
                if (this.ProgramFilesFolder != String.Empty) elCustomPath.Add(new XElement("programfiles", this.ProgramFilesFolder));
                if (this.UserProfilesFolder != String.Empty) elCustomPath.Add(new XElement("userprofiles", this.UserProfilesFolder));
                if (this.WorkingDirFolder != String.Empty) elCustomPath.Add(new XElement("workingdir", this.WorkingDirFolder));
                retVal.Add(elCustomPath);
            }

            // The extensions block, including its enabled attribute, is written only when at least
            // one extension exists; with an empty list the flag is not saved and reads back as
            // false.
            if (this.Extensions.Count > 0)
            {
                XElement elExtensions = new XElement("extensions",
                    new XAttribute("enabled", this.IsExtensionManagerEnabled.ToString().ToLower()));
                retVal.Add(elExtensions);

                XElement item;
                foreach (string ext in this.Extensions)
                {
                    item = new XElement("ext");
                    item.Value = ext;
                    elExtensions.Add(item);
                }
            }

            if (!string.IsNullOrEmpty(this.Shortcut))
            {
                retVal.Add(new XElement("shortcut", this.Shortcut));
            }
            if (!string.IsNullOrEmpty(this.Gesture))
            {
                retVal.Add(new XElement("gesture", this.Gesture));
            }
            // Only a true value is saved, as Boolean.TrueString; a missing attribute reads back as
            // false.
            if (this.OneInstanceOnly)
            {
                retVal.Add(new XAttribute("oneinstance", Boolean.TrueString));
            }

            if (!string.IsNullOrEmpty(this.Url))
            {
                if (this.Url.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.Url = "http://" + this.Url;
                }
                retVal.Add(new XElement("url", this.Url));
            }

            if (!string.IsNullOrEmpty(this.Version))
            {
                retVal.Add(new XElement("version", this.Version));
            }
            //Return the new XElement instanced fully with data within the memory.
            return retVal;
        }

        #endregion

        public override SyIcon GetIconItem()
        {
            // The icon path is resolved against the configuration's relative paths before the
            // service looks up the icon, and the Program icon of the service is passed with it.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolve(PathIcon), AppIconService.Instance.Program);
        }

        /// <summary>
        /// Verifies if the program is located in the default configured PATH.
        /// </summary>
        public override bool VerifyCmd()
        {
            // The resolved path is checked first; only when no file is there is the search path
            // consulted.
            if (File.Exists(this.PathReal))
            {
                return true;
            }
            else
            {
                // Each semicolon-separated entry is tried in order with PathVirtual appended, and
                // the first existing file ends the search; an empty entry, such as one after a
                // trailing semicolon, makes Path.Combine return PathVirtual unchanged, so it is
                // checked relative to the current directory.
                string[] paths = System.Environment.GetEnvironmentVariables()["Path"].ToString().Split(';');
                foreach (string path in paths)
                {
                    if (File.Exists(Path.Combine(path, this.PathVirtual)))
                    {
                        return true;
                    }
                }

                // Reached only when neither the resolved path nor any search-path directory holds
                // the file.
                return false;
            }
        }

        /// <summary>
        /// Returns the file name of PathReal without directory or extension, so a path ending in
        /// "tools\app.exe" gives "app".
        /// </summary>
        public string CommandFileName()
        {
            string fileName = string.Empty;
            // Any exception from the path call, for example on invalid path characters, is
            // swallowed and the empty string is returned instead.
            try
            {
                fileName = Path.GetFileNameWithoutExtension(this.PathReal);
            }
            catch { }
            return fileName;
        }
    }
}

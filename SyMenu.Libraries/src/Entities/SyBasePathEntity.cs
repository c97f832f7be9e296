using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;

    /// <summary>
    /// Represents an abstract base entity that holds a filesystem path with support for both
    /// original (as stored in XML) and resolved forms.
    /// </summary>
    public abstract class SyBasePathEntity : SyBaseEntity
    {
        #region Fields

        // Placeholder for virtual drive form (not used in this class)
        private const string XmlVirtualDrive = @"?:\";

        // Real drive letter used to resolve paths
        private string XmlRealDrive;

        /// <summary>
        /// Stored paths keep the drive form of the XML. The real and virtual forms are computed on
        /// every read.
        /// </summary>
        private string _name = string.Empty;

        // Backing store of the path, cleaned of quotes and optionally sanitized
        private string _Path = string.Empty;

        // Backing field for window state with validation in <see cref="WindowStyle"/>
        private int _WindowStyle = 0;

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = "BasePathEntity";

        #endregion

        #region Properties

        /// <summary>
        /// Type name used during XML serialization and identification.
        /// Derived classes override this.
        /// </summary>
        public abstract override string className { get; set; }

        /// <summary>
        /// Path as stored in the XML.
        /// </summary>
        public string PathOriginal
        {
            get { return this._Path; }
            set
            {
                // Null becomes empty. Quotes are stripped and the value trimmed only while
                // PathOriginalSanification is true.
                this._Path = (value == null) ? string.Empty : value;

                // Remove quote characters unless sanitization is disabled
                if (this.PathOriginalSanification)
                {
                    this._Path = this._Path.Replace("\"", string.Empty).Trim();
                }
            }
        }

        /// <summary>
        /// Path with real file-system expanded values (placeholders replaced).
        /// </summary>
        public string PathReal
        {
            // This is recomputed on each get from the raw stored path.
            get { return ConfigurationHelper.RelativePathResolveSyMenuBase(this._Path); }
        }

        /// <summary>
        /// Path with SyMenu base placeholders encoded.
        /// </summary>
        public string PathVirtual
        {
            get { return ConfigurationHelper.RelativePathEncodeSyMenuBase(this._Path); }
        }

        /// <summary>
        /// Window state value. Only 1 or 2 are kept; otherwise 0 is returned.
        /// </summary>
        public int WindowStyle
        {
            // Any stored value other than 1 or 2 reads as 0, so invalid values read from XML are
            // never written back.
            get { return (this._WindowStyle == 1 || this._WindowStyle == 2) ? this._WindowStyle : 0; }
            set { this._WindowStyle = value; }
        }

        #endregion

        #region Protected 

        /// <summary>
        /// Flag to enable or disable sanitization of PathOriginal.
        /// </summary>
        protected bool PathOriginalSanification { get; set; } = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor with no parameters.
        /// </summary>
        public SyBasePathEntity() : base() { }

        /// <summary>
        /// Base constructor without path, delegating to parent constructor.
        /// </summary>
        private SyBasePathEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string description)
            : base(parent, appDrive, name, pathIcon, description) { }

        /// <summary>
        /// Constructor that initializes a new path entity with all properties.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter (e.g., "D:\").</param>
        /// <param name="name">Display name.</param>
        /// <param name="pathIcon">Path to icon image.</param>
        /// <param name="path">Path to file or folder.</param>
        /// <param name="description">Description text.</param>
        public SyBasePathEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string path, string description)
            : this(parent, appDrive, name, pathIcon, description)
        {
            // This assigns the backing field directly and skips the PathOriginal setter, so quotes
            // in a path passed here are kept.
            this._Path = path;
        }

        /// <summary>
        /// Constructor that initializes from an XML element.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter format.</param>
        /// <param name="el">XML element with path data.</param>
        public SyBasePathEntity(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            // The path is read raw into the field with no sanitizing, matching how it is saved.
            this._Path = Helpers.XDocumentHelper.ValueFromChildElement("path", el);
            // The int type is inferred from the default 0; the getter then limits the value to 0,
            // 1 or 2.
            this.WindowStyle = Helpers.XDocumentHelper.ValueFromAttribute("windowStyle", el, 0);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Validates and stores the XML real drive format (e.g., "D:\").
        /// </summary>
        /// <param name="appDrive">Drive string to validate.</param>
        private void InitializeAppDrive(string appDrive)
        {
            // Unlike the base check, this one has no UNC branch, so a path starting with two
            // backslashes would be rejected; "/", the drive of a Unix file system, is accepted.
            if (Regex.IsMatch((appDrive.ToUpper()), @"[A-Z]:\\") || appDrive == "/")
            {
                this.XmlRealDrive = appDrive.ToUpper();
            }
            else
            {
                throw new Exception("The drive is not in the expected format");
            }
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Serializes this path entity to an XML element, including the path and window style attributes.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement el = base.GetXmlElementFromInstance();
            // Renaming the element makes the tag follow this.className.
            el.Name = this.className; // Overwrite the root tag name

            // Include path as a child element
            el.Add(new XElement("path", this._Path));
            // The default window style 0 is left out, which the loader reads back as 0.
            if (this.WindowStyle != 0)
            {
                el.Add(new XAttribute("windowStyle", this.WindowStyle));
            }

            return el;
        }

        #endregion
    }
}

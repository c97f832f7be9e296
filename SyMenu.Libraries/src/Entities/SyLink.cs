using System;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;
    using Services;

    /// <summary>
    /// Represents a link entity containing a URL.
    /// </summary>
    public class SyLink : SyBaseEntity, ISyUrl
    {
        #region Fields

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = LangHelper.SyMenu_SyLink_classNameDescription;

        #endregion

        #region Properties

        /// <summary>
        /// Type name identifier for this link.
        /// </summary>
        public override string className { get; set; }

        /// <summary>
        /// The URL address of this link.
        /// </summary>
        public string Url { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Constructor that creates a new link with specified properties including URL.
        /// </summary>
        public SyLink(ISyContainer parent, string appDrive, string name, string pathIcon, string url, string description)
            : this(parent, appDrive, name, pathIcon, description)
        {
            // The private constructor already set className and an empty Url; this line sets
            // className again before Url is overwritten.
            this.className = SyConstantString.SyLinkName;

            this.Url = url;
        }

        /// <summary>
        /// Private constructor that initializes the link with basic properties and empty URL (used internally).
        /// </summary>
        private SyLink(ISyContainer parent, string appDrive, string name, string pathIcon, string description)
            : base(parent, appDrive, name, pathIcon, description)
        {
            this.className = SyConstantString.SyLinkName;
            this.Url = string.Empty;
        }

        /// <summary>
        /// Constructor that initializes the link from an XML element.
        /// </summary>
        public SyLink(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            this.className = SyConstantString.SyLinkName;
            // A missing url element leaves Url as whatever the helper returns for an absent child.
            this.Url = Helpers.XDocumentHelper.ValueFromChildElement("url", el);
        }
        #endregion

        #region Override methods

        /// <summary>
        /// Serializes this link to an XML element, including the URL as a child element.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement el = base.GetXmlElementFromInstance();
            el.Name = this.className;

            // The url element is always written, even when the URL is empty.
            el.Add(new XElement("url", this.Url));

            return el;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Gets the icon for this link based on its configured icon path.
        /// </summary>
        public override SyIcon GetIconItem()
        {
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(this.PathIcon), AppIconService.Instance.Url);
        }

        /// <summary>
        /// Verifies that the URL is a valid URI.
        /// </summary>
        /// <returns>True if the URL is valid, false otherwise.</returns>
        public bool VerifyUrl()
        {
            try
            {
                new Uri(this.Url);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}

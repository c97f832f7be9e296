using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;
    using Services;

    /// <summary>
    /// Represents a document (file) in SyMenu. Automatically selects icon based on file extension.
    /// </summary>
    public class SyDocument : SyBasePathEntity, ISyUrl
    {
        #region Fields

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = LangHelper.SyMenu_SyDocument_classNameDescription;

        #endregion

        #region Properties

        /// <summary>
        /// Type name identifier for this document.
        /// </summary>
        public override string className { get; set; }

        /// <summary>
        /// Optional URL associated with this document.
        /// </summary>
        public string Url { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Constructor that creates a new document with specified properties.
        /// </summary>
        public SyDocument(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string description)
            : base(parent, appDrive, name, pathIcon, path, description)
        {
            // className is set after the base constructor has already added this document to its
            // parent.
            this.className = SyConstantString.SyDocumentName;
            this.Url = string.Empty;
        }

        /// <summary>
        /// Constructor that initializes the document from an XML element.
        /// </summary>
        public SyDocument(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            this.className = SyConstantString.SyDocumentName;
            // The URL is read from a child element, matching what the serializer writes.
            this.Url = XDocumentHelper.ValueFromChildElement("url", el);
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Gets the icon for this document based on its file extension.
        /// </summary>
        public override SyIcon GetIconItem()
        {
            // Resolve which icon to use based on file extension
            SyIcon currSyIcon = ConfigurationHelper.IconConfigurationList.GetIconFromExtension(Path.GetExtension(this.PathReal));
            // The custom icon path wins; the extension-based icon is the fallback, so currSyIcon
            // must not be null.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(this.PathIcon), currSyIcon.IconObject);
        }

        /// <summary>
        /// Serializes this document to an XML element, including URL if present.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement el = base.GetXmlElementFromInstance();
            el.Name = this.className; // Overwrite the root tag name

            if (String.IsNullOrEmpty(this.Url) == false)
            {
                if (this.Url.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase))
                    this.Url = $"http://{this.Url}";

                el.Add(new XElement("url", this.Url));
            }

            return el;
        }

        #endregion
    }
}

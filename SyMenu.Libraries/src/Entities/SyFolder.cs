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
    /// Represents a folder in SyMenu, which can be marked as searchable or link.
    /// </summary>
    public class SyFolder : SyBasePathEntity
    {
        #region Fields

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = LangHelper.SyMenu_SyFolder_classNameDescription;

        #endregion

        #region Properties

        /// <summary>
        /// Type name identifier for this folder.
        /// </summary>
        public override string className { get; set; }

        /// <summary>
        /// When true, this folder is searchable.
        /// </summary>
        public bool IsSearchable { get; set; }

        /// <summary>
        /// When true, this folder acts as a link.
        /// </summary>
        public bool IsLink { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Constructor that creates a new folder with specified properties.
        /// </summary>
        public SyFolder(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string description)
            : base(parent, appDrive, name, pathIcon, path, description)
        {
            // Both flags default to false for new folders, the same as a missing attribute in XML.
            this.className = SyConstantString.SyFolderName;

            this.IsSearchable = false;
            this.IsLink = false;
        }

        /// <summary>
        /// Constructor that initializes the folder from an XML element.
        /// </summary>
        public SyFolder(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            this.className = SyConstantString.SyFolderName;

            this.IsSearchable = XDocumentHelper.ValueFromAttribute<bool>("searchable", el, false);
            this.IsLink = XDocumentHelper.ValueFromAttribute<bool>("link", el, false);
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Gets the icon for this folder based on its configured icon path.
        /// </summary>
        public override SyIcon GetIconItem()
        {
            // When the custom icon cannot be used, the generic directory icon is the fallback.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(this.PathIcon), AppIconService.Instance.Directory);
        }

        /// <summary>
        /// Serializes this folder to an XML element, including searchable and link attributes.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement el = base.GetXmlElementFromInstance();
            el.Name = this.className; // Overwrite the root tag name

            // Both flags are always written in lowercase ("true" or "false"), unlike the base
            // class attributes, which use bool.TrueString and are left out when false.
            el.Add(new XAttribute("searchable", this.IsSearchable.ToString().ToLower()));
            el.Add(new XAttribute("link", this.IsLink.ToString().ToLower()));

            return el;
        }

        #endregion
    }
}

/*
 * Represents a document entry in the menu that can carry an optional URL. It is built either from
 * explicit values or from a stored XML element. Its icon is looked up from the extension of its
 * real path. When written back to XML, it adds a url child only when a URL is set.
 */
using System;
using System.Xml.Linq;
using SyMenu.Interfaces;
using System.IO;
using SyMenu.Helpers;
using SyMenu.Services;

namespace SyMenu
{
    public class SyDocument : SyBasePathEntity, ISyUrl
    {
        #region [ Public Variables ]

        public string ClassDescription = SyMenu.Helpers.LangHelper.SyMenu_SyDocument_classNameDescription;

        #endregion

        #region [ Properties ]

        public override string className
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        #endregion

        #region [ Constructor ]

        public SyDocument(ISyContainer parent, string appDrive, string name, string path, string pathIcon, string description)
            : base(parent, appDrive, name, pathIcon, path, description)
        {

            this.className = "SyDocument";
            this.Url = String.Empty;
        }

        public SyDocument(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {

            this.className = "SyDocument";
            // Reads the url child element; the remaining fields are read by the base constructor.
            this.Url = this.ValueFromChildElement("url", el);
        }
        #endregion

        #region [ Public Methods ]

        public override SyIcon GetIconItem()
        {
            SyIcon icon = ConfigurationHelper.IconConfigurationList.GetIconFromExtension(Path.GetExtension(this.PathReal));
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolve(this.PathIcon), icon.IconObject);
        }

        #endregion

        internal override XElement GetXmlElementFromInstance()
        {
            XElement element = base.GetXmlElementFromInstance();
            element.Name = this.className;

            if (!String.IsNullOrEmpty(this.Url))
            {
                if (this.Url.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase))
                {
                    this.Url = "http://" + this.Url;
                }

                element.Add(new XElement("url", this.Url));
            }

            return element;
        }
    }
}

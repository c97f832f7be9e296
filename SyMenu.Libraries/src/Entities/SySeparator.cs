/*
 * Represents a visual separator in the menu: it has a name but no path or icon file. It is created
 * either directly or from an XML element whose "name" attribute falls back to a localized default.
 * It always shows the spacer icon. It serializes to a minimal element with only the name and an
 * optional hide flag.
 */
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using System;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Menu entry with no command or path, drawn as a spacer.
    /// </summary>
    [Serializable]
    public class SySeparator : SyBaseEntity
    {
        #region Branch : SySeparator
        [DependOnProperty("Name", "")]
        public override string className { get; set; }
        public string ClassDescription = LangHelper.SyMenu_SySeparator_classNameDescription;

        public SySeparator(ISyContainer parent, string appDrive, string name)
            : base(parent, appDrive, name, null, null)
        {
            // The class name is fixed after the base constructor, which received null path and
            // icon.
            className = "SySeparator";
        }

        /// <summary>
        /// Constructor per impostare le proprietà analizzando l'elemento XML passato in ingresso
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="el"></param>
        public SySeparator(ISyContainer parent, string appDrive, XElement el) : base(parent, appDrive, el)
        {
            className = "SySeparator";
            // A separator saved without a "name" attribute loads with the localized default name.
            Name = XDocumentHelper.ValueFromAttribute("name", el, LangHelper.SyMenu_SySeparator_defaultName);
        }

        /// <summary>
        /// Ottiene l'icona associata
        /// </summary>
        /// <returns></returns>
        public override SyIcon GetIconItem()
        {
            // No icon path is passed, so the result depends only on the spacer image.
            return AppIconService.Instance.GetIcoFile(null, AppIconService.Instance.Spacer);
        }

        /// <summary>
        /// Restituisce un oggetto XML contenente i dati dell'istanza della classe
        /// </summary>
        /// <returns></returns>
        internal override XElement GetXmlElementFromInstance()
        {
            // Builds a new element rather than extending the base one, so only the name and hide
            // flag are saved for a separator.
            XElement elProgramItem = new XElement(className);
            elProgramItem.Add(new XAttribute("name", this.Name));

            if (this.IsHided)
            {
                elProgramItem.Add(new XAttribute("hide", bool.TrueString));
            }

            return elProgramItem;
        }
        #endregion
    }
}

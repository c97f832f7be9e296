using System;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;
    using Services;

    /// <summary>
    /// Represents a label (text-only entry) in SyMenu with no icon or path.
    /// </summary>
    public class SyLabel : SyBaseEntity
    {
        #region Fields

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = LangHelper.SyMenu_SyLabel_classNameDescription;

        #endregion

        #region Properties

        /// <summary>
        /// Type name identifier for this label.
        /// </summary>
        public override string className { get; set; }
        #endregion
        #region Constructors

        /// <summary>
        /// Constructor that creates a new label with specified name.
        /// </summary>
        public SyLabel(ISyContainer parent, string appDrive, string name)
            : base(parent, appDrive, name, null, null)
        {
            // A label passes null for the icon and the description; their setters turn null into
            // an empty value.
            this.className = SyConstantString.SyLabelName;
        }

        /// <summary>
        /// Constructor that initializes the label from an XML element.
        /// </summary>
        public SyLabel(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            this.className = SyConstantString.SyLabelName;

            // Use default text if name attribute is missing
            this.Name = Helpers.XDocumentHelper.ValueFromAttribute("name", el, LangHelper.SyMenu_SyLabel_defaultName);
        }

        #endregion

        #region Override methods

        /// <summary>
        /// Gets the special "spacer" icon used for labels (no real icon).
        /// </summary>
        public override SyIcon GetIconItem()
        {
            // The null path makes the spacer image the only icon a label can have.
            return AppIconService.Instance.GetIcoFile(null, AppIconService.Instance.Spacer);
        }

        /// <summary>
        /// Serializes this label to an XML element, including hide and bold attributes if set.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            // Only name, hide and bold are saved, so the GUID and autorun settings of a label are
            // not kept across a save.
            XElement currElement = new XElement(this.className);
            currElement.Add(new XAttribute("name", this.Name));

            if (this.IsHided == true)
            {
                currElement.Add(new XAttribute("hide", bool.TrueString));
            }

            if (this.IsBold == true)
            {
                currElement.Add(new XAttribute("style.bold", bool.TrueString));
            }

            return currElement;
        }
        #endregion
    }
}

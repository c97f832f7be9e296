/*
 * Models a menu folder that owns an ordered list of child entities. It is built either from
 * explicit arguments or from an XML element, and it writes itself back to XML together with all
 * its children. Delete, undelete, hide and unhide are applied to the container first and then
 * passed down to every child, so nested containers carry the change through the whole subtree.
 * Children added through AddChild take on the container's current deleted and hidden state.
 */
using System;
using System.Collections.Generic;
using System.Xml.XLinq;
using SyMenu.Interfaces;
using System.Windows.Forms;
using SyMenu.Helpers;
using SyMenu.Services;

namespace SyMenu {
    public class SyContainer : SyBaseEntity, ISyContainer, ISyUrl {
        public override string className { get; set; }
        public string ClassDescription = LangHelper.SyMenu_SyContainer_classNameDescription;

        /// <summary>
        /// The ListItems property hands out this same list, so code that adds to it directly skips
        /// the state copying done by AddChild.
        /// </summary>
        private List<SyBaseEntity> _ListItems = new List<SyBaseEntity>(25);
        public List<SyBaseEntity> ListItems {
            get {
                return _ListItems;
            }
        }

        public bool HasChild {
            get {
                return (_ListItems.Count > 0);
            }
        }

        public EnumAppIcon DefaultIcon { get; set; }

        public string Url { get; set; }

        public SyContainer(ISyContainer parent, string appDrive, string name, string pathIcon, EnumAppIcon defaultFolder):
            base(parent, appDrive, name, pathIcon, null) {
           
            className = "SyContainer";
            DefaultIcon = defaultFolder;
            Url = string.Empty;
        }

        public SyContainer(ISyContainer parent, string appDrive, XElement el):base(parent, appDrive, el) {
            className = "SyContainer";
            // When the attribute is absent the value 10 is used, and the integer is cast to
            // EnumAppIcon without a range check.
            int iconDefault = this.ValueFromAttribute("defaultIcon", el, 10);
            this.DefaultIcon = (EnumAppIcon)iconDefault;
            this.Name = this.ValueFromAttribute("name", el, String.Empty);
            this.Description = this.ValueFromAttribute("description", el, String.Empty);
            this.PathIcon = this.ValueFromAttribute("icon", el, String.Empty);
            // The URL is read from a child element rather than an attribute, which matches how
            // GetXmlElementFromInstance writes it.
            this.Url = this.ValueFromChildElement("url", el);
        }

        public override SyIcon GetIconItem() {
            // The stored icon path is resolved against the configuration's base path, and the
            // native folder icon chosen by DefaultIcon is passed as the fallback.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolve(this.PathIcon), AppIconService.Instance.GetNativeOpenFolderByEnum(this.DefaultIcon));
        }

        public void RemoveChild(SyBaseEntity entityToRemove) {
            this._ListItems.Remove(entityToRemove);
        }

        /// <summary>
        /// The container's own flag is set before the children are processed, and each child
        /// container recurses in the same way.
        /// </summary>
        public override void Delete() {
            base.Delete();
            foreach (var item in this.ListItems) {
                item.Delete();
            }
        }

        public override void Undelete() {
            base.Undelete();
            foreach (var item in this.ListItems) {
                item.Undelete();
            }
        }

        public override void Hide() {
            base.Hide();
            foreach (var item in this.ListItems) {
                item.Hide();
            }
        }

        public override void Unhide() {
            base.Unhide();
            foreach (var item in this.ListItems) {
                item.Unhide();
            }
        }
        public void AddChild(SyBaseEntity entityToAdd) {
            this._ListItems.Add(entityToAdd);
            // The deleted flag is copied whether it is true or false, but hiding only adds: a
            // hidden child put into a visible container stays hidden.
            entityToAdd.IsDeleted = this.IsDeleted;
            if (this.IsHided == true) {
                entityToAdd.Hide();
            }
        }
        public void AddChild(SyBaseEntity entityToAdd, int position) {
            // List.Insert throws ArgumentOutOfRangeException if position is below zero or greater
            // than the current count.
            this._ListItems.Insert(position, entityToAdd);
            entityToAdd.IsDeleted = this.IsDeleted;
            if (this.IsHided == true) {
                entityToAdd.Hide();
            }
        }

        internal override XElement GetXmlElementFromInstance() {
            var container = new XElement(className);
            container.Add(new XAttribute("name", this.Name));
            container.Add(new XAttribute("defaultIcon", (int)this.DefaultIcon));
            if (!string.IsNullOrEmpty(this.PathIcon)) container.Add(new XAttribute("icon", this.PathIcon));
            if (!string.IsNullOrEmpty(this.Description)) container.Add(new XAttribute("description", this.Description));
            // The hide attribute is written only when the value is true, and it is left out
            // otherwise.
            if (this.IsHided) container.Add(new XAttribute("hide", bool.TrueString));
            if (!string.IsNullOrEmpty(this.Url)) {
                if (this.Url.StartsWith("www.", StringComparison.InvariantCultureIgnoreCase)) {
                    this.Url = "http://" + this.Url;
                }
                container.Add(new XElement("url", this.Url));
            }
        
            // Children are written in list order, and each one serializes its own subtree.
            foreach (SyBaseEntity item in this._ListItems) {
                container.Add(item.GetXmlElementFromInstance());
            }
            return container;
        }

        public void SortItemDesc() {
            // Sorts in place using the comparison delegate from SyItemHelper.
            this._ListItems.Sort(SyItemHelper.SortSyItemsDesc);
        }

        public void SortItemAsc() {
            this._ListItems.Sort(SyItemHelper.SortSyItemsAsc);
        }
    }
}

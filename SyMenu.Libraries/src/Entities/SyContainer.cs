using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;
    using Services;

    /// <summary>
    /// Represents a container in SyMenu that can hold child entities and be rendered as a folder icon.
    /// </summary>
    public class SyContainer : SyBaseEntity, ISyContainer
    {
        #region Fields

        /// <summary>
        /// The initial capacity of 25 only presizes the list; it does not limit how many children
        /// it holds.
        /// </summary>
        private List<SyBaseEntity> _ListItems = new List<SyBaseEntity>(25);

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public new string ClassDescription = LangHelper.SyMenu_SyContainer_classNameDescription;

        #endregion

        #region Properties

        /// <summary>
        /// Type name identifier for this container.
        /// </summary>
        public override string className { get; set; }

        /// <summary>
        /// Gets the list of child entities contained within this container.
        /// </summary>
        public List<SyBaseEntity> ListItems
        {
            get { return this._ListItems; }
        }

        /// <summary>
        /// Returns true if this container has at least one child entity.
        /// </summary>
        public bool HasChild
        {
            get
            {
                return this._ListItems.Count > 0;
            }
        }

        /// <summary>
        /// Returns true if this container contains at least one visible (non-hidden) child entity.
        /// </summary>
        public bool HasVisibleChild
        {
            get
            {
                // This checks direct children only; hidden grandchildren are not considered.
                return this._ListItems.FindAll(currItem => currItem.IsHided == false).Count > 0;
            }
        }

        /// <summary>
        /// Default icon type for this container.
        /// </summary>
        public EnumAppIcon DefaultIcon { get; set; }

        /// <summary>
        /// When true, the container draws a small "program" icon overlay to distinguish it as a launcher.
        /// </summary>
        public bool IsSeparateLauncher { get; set; }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor that creates a new container with specified properties.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter (e.g., "D:\").</param>
        /// <param name="name">Display name.</param>
        /// <param name="pathIcon">Path to custom icon image.</param>
        /// <param name="defaultFolder">Default folder icon type.</param>
        public SyContainer(ISyContainer parent, string appDrive, string name, string pathIcon, EnumAppIcon defaultFolder)
            : base(parent, appDrive, name, pathIcon, null)
        {
            // className is set after the base constructor has already added this item to its
            // parent, so it is empty while AddChild runs.
            this.className = SyConstantString.SyContainerName;

            this.DefaultIcon = defaultFolder;
        }

        /// <summary>
        /// Constructor that initializes the container from an XML element.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter (e.g., "D:\").</param>
        /// <param name="el">XML element with container data.</param>
        public SyContainer(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
        {
            this.className = SyConstantString.SyContainerName;

            // When the attribute is missing, the default icon value is 10. The number is cast to
            // EnumAppIcon without a range check.
            int iconValue = XDocumentHelper.ValueFromAttribute<int>("defaultIcon", el, 10);

            this.DefaultIcon = (EnumAppIcon)iconValue;

            // Containers keep name, description and icon as attributes. These lines overwrite the
            // values the base constructor read from child elements, which are empty for
            // containers.
            this.Name = Helpers.XDocumentHelper.ValueFromAttribute<string>("name", el, string.Empty);
            this.Description = Helpers.XDocumentHelper.ValueFromAttribute<string>("description", el, string.Empty);
            this.PathIcon = Helpers.XDocumentHelper.ValueFromAttribute<string>("icon", el, string.Empty);
            this.IsSeparateLauncher = Helpers.XDocumentHelper.ValueFromAttribute<bool>("separateLauncher", el, false);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the appropriate icon for this container, overlay with little icon for launcher.
        /// </summary>
        /// <returns>SyIcon containing folder icon (custom or default).</returns>
        public override SyIcon GetIconItem()
        {
            // Get the default folder icon
            SyIcon result = AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolveSyMenuBase(this.PathIcon), AppIconService.Instance.GetNativeOpenFolderByEnum(this.DefaultIcon));

            if (this.IsSeparateLauncher == true)
            {
                // The launcher overlay replaces the icon with a new one built from a bitmap
                // handle; the previous IconObject is not disposed here.
                Bitmap bmp = ImageObjectHelper.OverlayCustomImage(ImageObjectHelper.ToBitmapSafe(result.IconObject), ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.ProgramLittle));
                using (Bitmap copy = new Bitmap(bmp))
                {
                    IntPtr hIcon = copy.GetHicon();
                    Icon ico;
                    using (Icon tmp = System.Drawing.Icon.FromHandle(hIcon))
                    {
                        ico = (Icon)tmp.Clone();
                    }
                    Windows.WindowsAPI.DestroyIcon(hIcon);
                    result.IconObject = ico;
                }
                bmp.Dispose();
            }

            return result;
        }

        /// <summary>
        /// Removes a child entity from this container without deleting it.
        /// </summary>
        /// <param name="entityToRemove">Entity to remove.</param>
        public void RemoveChild(SyBaseEntity entityToRemove)
        {
            // Only the first matching reference is removed, and deleted or hidden flags are left
            // unchanged.
            this._ListItems.Remove(entityToRemove);
        }

        /// <summary>
        /// Override delete - marks this container and all children as deleted (recursively).
        /// </summary>
        public override void Delete()
        {
            base.Delete();

            // Each child's Delete override recurses, so the whole subtree is marked.
            foreach (SyBaseEntity currItem in this.ListItems)
            {
                currItem.Delete();
            }
        }

        /// <summary>
        /// Override undelete - restores this container and all children from deleted status (recursively).
        /// </summary>
        public override void Undelete()
        {
            base.Undelete();
            foreach (SyBaseEntity currItem in this.ListItems)
            {
                currItem.Undelete();
            }
        }

        /// <summary>
        /// Override hide - marks this container and all children as hidden (recursively).
        /// </summary>
        public override void Hide()
        {
            base.Hide();
            foreach (SyBaseEntity currItem in this.ListItems)
            {
                currItem.Hide();
            }
        }

        /// <summary>
        /// Override unhide - un-hides this container and all children (recursively).
        /// </summary>
        public override void Unhide()
        {
            base.Unhide();
            foreach (SyBaseEntity currItem in this.ListItems)
            {
                currItem.Unhide();
            }
        }

        /// <summary>
        /// Adds a child entity at the end of this container's list.
        /// </summary>
        public void AddChild(SyBaseEntity entityToAdd)
        {
            this._ListItems.Add(entityToAdd);

            // The child always takes the container's deleted state, whether true or false. Hiding
            // only spreads one way, so a visible container never unhides a child.
            entityToAdd.DeleteToggle(this.IsDeleted);

            if (this.IsHided)
            {
                entityToAdd.Hide();
            }
        }

        /// <summary>
        /// Adds a child entity at a specific position in this container's list.
        /// </summary>
        public void AddChild(SyBaseEntity entityToAdd, int position)
        {
            // position must be between 0 and Count, or Insert throws.
            this._ListItems.Insert(position, entityToAdd);
            entityToAdd.DeleteToggle(this.IsDeleted);

            if (this.IsHided)
            {
                entityToAdd.Hide();
            }
        }

        /// <summary>
        /// Serializes this container to an XML element, including default icon and child elements.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            // Containers do not call the base serializer, so autorun attributes and the guid are
            // not saved; a container gets a new GUID each time it is loaded.
            XElement el = new XElement(this.className);
            el.Add(new XAttribute("name", this.Name));
            el.Add(new XAttribute("defaultIcon", (int)this.DefaultIcon));

            if (String.IsNullOrEmpty(this.PathIcon) == false)
            {
                el.Add(new XAttribute("icon", this.PathIcon));
            }

            if (String.IsNullOrEmpty(this.Description) == false)
            {
                el.Add(new XAttribute("description", this.Description));
            }

            if (this.IsHided == true)
            {
                el.Add(new XAttribute("hide", bool.TrueString));
            }

            if (this.IsBold == true)
            {
                el.Add(new XAttribute("style.bold", bool.TrueString));
            }

            if (this.IsSeparateLauncher == true)
            {
                el.Add(new XAttribute("separateLauncher", bool.TrueString));
            }

            // Recursively add children XML nodes
            foreach (SyBaseEntity currItem in this._ListItems)
            {
                // Each child writes its own tag, so nesting in the XML mirrors the tree.
                el.Add(currItem.GetXmlElementFromInstance());
            }

            return el;
        }

        /// <summary>
        /// Sorts child entities in descending order.
        /// </summary>
        public void SortItemDesc()
        {
            this._ListItems.Sort(SyItemHelper.SortSyItemsDesc);
        }

        /// <summary>
        /// Sorts child entities in ascending order.
        /// </summary>
        public void SortItemAsc()
        {
            this._ListItems.Sort(SyItemHelper.SortSyItemsAsc);
        }

        #endregion
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Entities;
using SyMenu.Libraries.Entities;

namespace SyMenu.Controls
{
    /// <summary>
    /// Menu entry of the main menu. It keeps the launcher item it shows; a right click on an
    /// extensible entry, or any click on an entry that shows no item but has an OpenExtendedMenu
    /// handler (a broken plugin's), raises OpenExtendedMenu instead of Click.
    /// </summary>
    public class SyToolStripMenuItemMarquee : SyToolStripMenuItemBase
    {
        private MouseButtons _LastMouseButton = MouseButtons.None;

        public SyToolStripMenuItemMarquee(string text) : base(text)
        {
        }

        public SyToolStripMenuItemMarquee(string text, Image image) : base(text, image)
        {
        }

        public SyToolStripMenuItemMarquee(string text, Image image, SyBaseEntity syItem) : base(text, image)
        {
            SyItem = syItem;
        }

        public SyBaseEntity SyItem { get; set; }

        /// <summary>
        /// True when the right-click action menu applies to this entry.
        /// </summary>
        public bool IsExtensible { get; set; }

        /// <summary>
        /// True while the entry shows a placeholder image instead of the item's own icon.
        /// </summary>
        public bool NeedsIcon { get; set; }

        public event AppDelegateGraphicalObjects.ClickForExtendedMenu OpenExtendedMenu;

        /// <summary>
        /// Returns the path label shown under a large entry; the caller adds it after the entry.
        /// </summary>
        public SyToolStripLabel AddLabel(string text)
        {
            return new SyToolStripLabel(text, false);
        }

        /// <summary>
        /// The right button acts when pressed: SyContextMenuStrip keeps its release from the items.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            _LastMouseButton = e.Button;
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Right && IsExtensible && OpenExtendedMenu != null)
            {
                RaiseOpenExtendedMenu();
            }
        }

        /// <summary>
        /// A click that follows a right press was already handled.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (_LastMouseButton == MouseButtons.Right)
            {
                _LastMouseButton = MouseButtons.None;
                return;
            }

            if (OpenExtendedMenu != null && SyItem == null && Tag == null)
            {
                RaiseOpenExtendedMenu();
                return;
            }

            base.OnClick(e);
        }

        private void RaiseOpenExtendedMenu()
        {
            ExtendedMenuOpenEventArgs args = new ExtendedMenuOpenEventArgs(false);
            OpenExtendedMenu(this, args);
            if (args.OpenMenu && HasDropDownItems)
            {
                ShowDropDown();
            }
        }
    }
}

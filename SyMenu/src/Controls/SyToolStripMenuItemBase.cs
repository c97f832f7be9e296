/*
 * A menu item that escapes ampersands and uses the configured foreground color. It can be cloned
 * along with its handlers, and it makes each submenu look like the dropdown that holds it.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using SyMenu.Helpers;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Controls
{
    public class SyToolStripMenuItemBase : ToolStripMenuItem
    {
        public SyToolStripMenuItemBase(string text, Image image)
            : base(text, image)
        {
            // Doubling each ampersand makes it show as a literal character instead of being taken
            // as a mnemonic underline marker.
            Text = text.Replace("&", "&&");
            ForeColor = ColorsHelper.ForeColor;
        }

        public SyToolStripMenuItemBase(string text)
            : this(text, null)
        {
        }

        internal ToolStripMenuItem Clone()
        {
            SyToolStripMenuItemBase clone = new SyToolStripMenuItemBase(Text, Image);
            // Copying the handler list lets the clone react to clicks and other events just as the
            // source item does.
            clone.Events.AddHandlers(Events);
            return clone;
        }

        /// <summary>
        /// A submenu is drawn like the menu that holds it (renderer, opacity, shadow).
        /// </summary>
        protected override void OnDropDownShow(EventArgs e)
        {
            // The look is copied only when the owner is a dropdown; under any other owner the
            // submenu keeps its own settings.
            if (Owner is ToolStripDropDown owner)
            {
                DropDown.Renderer = owner.Renderer;
                DropDown.Opacity = owner.Opacity;
                DropDown.DropShadowEnabled = owner.DropShadowEnabled;
            }
            base.OnDropDownShow(e);
        }
    }
}

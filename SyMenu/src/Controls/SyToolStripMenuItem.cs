/*
 * Menu entry that keeps the item it shows and uses that item's description as its tooltip.
 */
using System.Windows.Forms;
using System.Drawing;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;


namespace SyMenu.Controls {
    public class SyToolStripMenuItem : SyToolStripMenuItemBase {
            
        /// <summary>
        /// The item is read at once, so it must not be null; an empty description sets no tooltip.
        /// </summary>
        public SyToolStripMenuItem(string text, Image image, SyBaseEntity refSyItem)
            : base(text, image) {
            SyItem = refSyItem;

            // We add the description as a Tool Tip
            if (refSyItem.Description != string.Empty)
                this.ToolTipText = refSyItem.Description;
        }


        public SyBaseEntity SyItem {get;set;}
    }
}

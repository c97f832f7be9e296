using System.Drawing;
using System.IO;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// One program row of the SPS grid: the catalogue definition (SPSItem, null when the program
    /// is no longer in the catalogue) beside the menu item it was installed as (SyItem, null when
    /// not installed).
    /// </summary>
    public class SPSGridItem
    {
        public DirectoryInfo SuiteRootFolder { get; set; }
        public SPSSchema SPSItem { get; set; }

        public string Name { get; set; }
        public string Version { get; set; }
        public string Description { get; set; }
        public string Category { get; set; }
        public string Size { get; set; }
        public string ReleasedData { get; set; }
        public Image ProgramIcon { get; set; }

        public EnumSPSItemStatus SPSItemState { get; set; }
        public bool IsNewSPS { get; set; }
        public bool IsUpdatedSPS { get; set; }
        public bool IsAutoUpdatable { get; set; }

        public SyProgramCmd SyItem { get; set; }
        public DirectoryInfo SyItemRootFolder { get; set; }

        /// <summary>
        /// Points the row at the menu item that an install or update produced; a null item means
        /// the program is no longer installed.
        /// </summary>
        public void ReplaceSyItem(SyProgramCmd syItem)
        {
            SyItem = syItem;
            if (syItem == null)
            {
                SPSItemState = EnumSPSItemStatus.ItemAvailable;
            }
            else if (SPSItemState != EnumSPSItemStatus.ItemAddedAuto)
            {
                SPSItemState = EnumSPSItemStatus.ItemAdded;
            }
        }
    }
}

/*
 * Pairs a loaded Icon with the file path it came from.
 */
using System.Drawing;
namespace SyMenu
{
    public class SyIcon
    {
        public Icon IconObject { get; set; }
        public string FilePathIcon { get; set; }
        public SyIcon()
        {
            this.FilePathIcon = string.Empty;
        }
        public SyIcon(Icon icon) : this()
        {
            this.IconObject = icon;
        }
        /// <summary>
        /// This constructor does not chain to this(), so a null path stays null instead of becoming
        /// empty.
        /// </summary>
        public SyIcon(Icon icon, string filePathIcon)
        {
            this.IconObject = icon;
            this.FilePathIcon = filePathIcon;
        }
    }
}

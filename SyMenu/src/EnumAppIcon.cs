/*
 * Open-folder icon colours numbered 10 to 17, so no member equals the default zero.
 */
namespace SyMenu
{
	public enum EnumAppIcon
	{
		FolderOpenedYellow = 10,
		FolderOpenedBlack = 11,
		FolderOpenedBlue = 12,
		FolderOpenedGray = 13,
		FolderOpenedGreen = 14,
		FolderOpenedRed = 15,
		FolderOpenedPurple = 16,
		FolderOpenedWhite = 17
	}
}

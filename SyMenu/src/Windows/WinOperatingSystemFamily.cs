/*
 * Windows families as XP, Vista or Other; XP is 0 and so the default.
 */
namespace SyMenu.Windows
{
	public enum WinOperatingSystemFamily
	{
		XP = 0,
		Vista = 1,
		Other = 2
	}	
}

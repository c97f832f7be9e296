/*
 * Where the menu opens; CursorPosition is 0 and so the default value.
 */
namespace SyMenu
{
	public enum EnumMenuPosition
	{
		CursorPosition = 0,
		CenterScreen = 1,
		LeftCenterScreen = 2,
		LeftUpperScreen = 3,
		LeftLowerScreen = 4
	}
}

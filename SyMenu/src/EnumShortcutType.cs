/*
 * Seven shortcut kinds numbered 0 to 6; UserCustomKey, being 0, is the default.
 */
namespace SyMenu
{
	public enum EnumShortcutType
	{
		UserCustomKey = 0,
		ShowContextMenu = 1,
		ShowContextMenuSearch = 2,
		ControlKey = 3,
		EnterKey = 4,
		MouseGesture = 5,
		NoKey = 6,
	}
}

/*
 * Actions on an item; Undefined is 0, the default for an unset value.
 */
namespace SyMenu
{
	public enum EnumSyItemAction
	{
		Undefined = 0,
		Run = 1,
		OpenFolderContainer = 2,
		Properties = 3,
		RunAs = 4
	}
}

/*
 * Enumerates tree selection modes with fixed integer values; SingleSelect is zero, the default.
 */
namespace SyMenu.Controls;

public enum TreeViewSelectionMode
{
	SingleSelect = 0,
	MultiSelect = 1,
	MultiSelectSameRootBranch = 2,
	MultiSelectSameLevel = 3,
	MultiSelectSameLevelAndRootBranch = 4,
	MultiSelectSameParent = 5,
}

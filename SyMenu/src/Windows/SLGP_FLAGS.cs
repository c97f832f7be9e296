using System;


namespace SyMenu.Windows
{
	/// <summary>
	/// Options for IShellLink.GetPath, each a separate bit. For example, SLGP_SHORTPATH |
	/// SLGP_RAWPATH is 0x0005.
	/// </summary>
	[Flags]
	public enum SLGP_FLAGS
	{
		// Retrieve the short (8.3 naming convention) path name.
		SLGP_SHORTPATH = 0x0001,
		// Retrieve the Universal Naming Convention (UNC) path name. 
		// If the item is on any other type of network path, 
		// this flag causes IShellLink.GetPath to return the item’s alternate name (if one exists). 
		// If the item is not on a network, or if this flag is specified but the item 
		// does not have a UNC or alternate name, the method retrieves the standard path.
		SLGP_UNCPRIORITY = 0x0002,
		// Retrieve the path in its raw form (example: "%windir%\stuf.txt").
		SLGP_RAWPATH = 0x0004
	}
}

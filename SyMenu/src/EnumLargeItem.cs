/*
 * Bit flags for kinds of large item, each a power of two; no member has value zero.
 */
using System;

namespace SyMenu
{
	[Flags]
	public enum EnumLargeItem
	{
		Undefined = 1,
		FileSystem = 2,
		HostItem = 4,
		SyItem = 8,
		IndexedFolder = 16
	}
}

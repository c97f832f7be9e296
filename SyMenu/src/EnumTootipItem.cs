/*
 * Bit flags for tooltip contents that combine with |; for example Path | Url is 20.
 */
using System;

namespace SyMenu
{
	[Flags]
	public enum EnumTootipItem
	{
		Undefined = 1,
		Shortcut = 2,
		Path = 4,
		WindowsCommand = 8,
		Url = 16,
		Description = 32
	}
}

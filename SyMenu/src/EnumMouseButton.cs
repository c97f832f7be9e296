/*
 * Two mouse-button choices; Middle is 0 and so the default value.
 */
namespace SyMenu
{
	public enum EnumMouseButton
	{
		Middle = 0,
		Right = 1,
	}
}

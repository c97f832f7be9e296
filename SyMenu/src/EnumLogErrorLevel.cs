/*
 * Log levels numbered 0 to 4; an unset value reads as INFO.
 */
namespace SyMenu
{
	public enum EnumLogErrorLevel
	{
		INFO = 0,
		SUCCESS = 1,
		WARNING = 2,
		FAILURE = 3,
		UNDEFINED = 4,
	}
}

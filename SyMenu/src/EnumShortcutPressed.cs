/*
 * Declares three shortcut-pressed cases, numbered explicitly from zero to two.
 */
using System.Windows.Forms;

namespace SyMenu
{
    #region"         enums"

    public enum EnumShortcutPressed
    {
        UserCustomKey = 0,
        ControlKey = 1,
        NoKey = 2
    }
    #endregion
}

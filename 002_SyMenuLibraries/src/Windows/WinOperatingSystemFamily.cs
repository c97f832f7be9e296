using System.Windows.Forms;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// Values run oldest first, so numeric order follows release order until Other.
    /// </summary>
    public enum WinOperatingSystemFamily
    {
        XP,
        Vista,
        W7,
        W8,
        W10AndUpper,
        Other,
    }
}

using System.Windows.Forms;

namespace SyMenu.Libraries.Windows
{
    /// <summary>
    /// Values run oldest first, so numeric order follows release order until Other.
    /// </summary>
    public enum WinOperatingSystemFamily
    {
        w95,
        w98,
        XP,
        Vista,
        W7,
        W8,
        Windows81,
        W10AndUpper,
        Other,

        // Names used by the current callers: aliases with the value of the matching name above.
        WindowsXp = XP,
        WindowsVistaAndEarlier = Vista,
        Windows7 = W7,
        Windows8 = W8,
        Windows10AndNewer = W10AndUpper,
    }
}

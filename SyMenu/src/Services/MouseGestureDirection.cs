/*
 * Enumerates gesture directions; Unknown is zero, so an unset value reads as Unknown.
 */
using System.Windows.Forms;

namespace SyMenu.Services
{
    public enum MouseGestureDirection
    {
        Unknown,
        Up,
        Right,
        Down,
        Left
    }
}

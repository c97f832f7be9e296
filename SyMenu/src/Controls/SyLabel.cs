/*
 * Material label under the application's own type name, shown in the toolbox with the app icon.
 */
using MaterialSkin.Controls;
using SyMenu.Libraries.Entities;
using System.Drawing;

namespace SyMenu.Controls
{

    [System.Drawing.ToolboxBitmap(typeof(AppIcons), "appl.ico")]
    internal class SyLabel : MaterialLabel
    {

    }
}

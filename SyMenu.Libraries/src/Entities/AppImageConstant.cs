/*
 * Holds internal file names of non-icon images: two animated GIF progress indicators, a PNG filter
 * image and a JPEG form banner.
 */
using System.Windows.Forms;

namespace SyMenu.Libraries.Entities
{
    internal static class AppImageConstant
    {
        internal const string ProgressIndicatorGreenAnimated = "progressIndicatorGreen.gif";
        internal const string ProgressIndicatorBlueAnimated = "progressIndicatorBlue.gif";
        internal const string Filter = "filter.png";
        internal const string FormBannerHeader = "syMenuHeader.jpg";
    }
}

/*
 * Exposes one shared AppImage object through a static field.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Windows;

namespace SyMenu.Services
{
#pragma warning restore CA1050
    public static class AppImageService
    {
        public static AppImage Instance = new AppImage();
    }
}

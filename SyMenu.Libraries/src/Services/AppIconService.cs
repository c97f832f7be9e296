using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;



namespace SyMenu.Libraries.Services {
    /// <summary>
    /// This class is a service to handle the application icon and options
    /// 
    /// </summary>
    public static class AppIconService {
        public static ImageList ImageTreeView { get; set; }
        public static AppIcons Instance;

        static AppIconService() {
            ImageTreeView = new ImageList();
            Instance = new AppIcons(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.UserIconsFolder));
        }
    }
}

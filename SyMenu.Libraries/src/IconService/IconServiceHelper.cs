using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SyMenu.Libraries.Windows;
using SyMenu.IconManager;

namespace SyMenu.Libraries.IconService
{
    public static class IconServiceHelper
    {

        /// <summary>
        /// Carries the result from the AddIconToList callback back to GetIconFromFile, since the
        /// enumeration callback has no other way to return it.
        /// </summary>
        private static Icon icon16x16 = null;

        public static Icon GetIconFromFile(string fileContainer, Icon defaultIcon)
        {

            icon16x16 = defaultIcon;

            if (System.IO.File.Exists(fileContainer))
            {
                try
                {
                    // Lowercased so the extension match ignores case, e.g. .PNG reaches the .png
                    // case.
                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(fileContainer.ToLower());

                    switch (fileInfo.Extension)
                    {
                        case ".exe":
                        case ".dll":
                            using (Library library = new Library(fileContainer, WindowsAPI.LOAD_LIBRARY_AS_DATAFILE))
                            {
                                library.EnumResourceNames(WindowsAPI.RT_GROUP_ICON, AddIconToList,
                                                                                    IntPtr.Zero);
                            }
                            break;
                        case ".jpg":
                        case ".jpeg":
                        case ".png":
                        case ".bmp":
                            Bitmap bit = new Bitmap(fileInfo.FullName);
                            // Rescaled to 16x16 before it becomes an icon handle.
                            bit = new Bitmap(bit, new Size(16, 16));
                            icon16x16 = Icon.FromHandle(bit.GetHicon());
                            break;
                        default:
                            break;
                    }
                }
                catch { }
            }


            // Returns defaultIcon when the file is missing, has another extension, or fails to
            // load.
            return icon16x16;
        }


        #region [ Private Methods ]

        private static bool AddIconToList(IntPtr hModule, IntPtr pType,
                                          IntPtr pName, IntPtr param)
        {
            try
            {
                Library library = new Library(hModule, false);
                IconResource ir = new IconResource(library, pName);
                library.LoadIcon(pName);

                icon16x16 = ir.GetSingleIcon16x16();

                // Returning false stops enumeration, so only the first icon group is tried.
                return false;
            }
            catch
            {
            }

            return false;
        }

        #endregion

        #region [ Private Items ]

        internal class IconItem : ListViewItem
        {
            public IconItem(IconResource iconResource, int iImageIndex)
            {
                this.IconResource = iconResource;
                ImageIndex = iImageIndex;
                Text = iconResource.Text;
            }

            public IconResource IconResource { get; private set; }
        }

        #endregion
    }
}

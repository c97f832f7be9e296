using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;

namespace SyMenu.Libraries.IconService
{
    public static class IconServiceHelper
    {

        public static Icon GetIconFromFile(string fileContainer, Icon defaultIcon)
        {

            Icon icon16x16 = defaultIcon;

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
                            // The PE icon resource reader is not in the tree: the shell's associated
                            // icon stands in for it, and any failure keeps defaultIcon.
                            icon16x16 = Icon.ExtractAssociatedIcon(fileContainer) ?? defaultIcon;
                            break;
                        case ".jpg":
                        case ".jpeg":
                        case ".png":
                        case ".bmp":
                            Bitmap bit = new Bitmap(fileContainer);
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

    }
}

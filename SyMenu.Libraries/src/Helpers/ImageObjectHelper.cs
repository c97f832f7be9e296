/*
 * Draws small overlay glyphs (the Uac icon, a minimize button, a custom layer) onto copies of
 * images, loads an optional image from a folder, and converts icons to bitmaps without throwing.
 * The overlay methods draw icons from AppIconService through ToBitmapSafe, leave the source image
 * untouched, and swallow drawing errors. OverlayMinimizeButtonOnImage and
 * IsMouseHoveringMinimizeButton share the same button area near the top-right corner, so moving
 * the glyph means changing both.
 */
using SyMenu.Libraries.Services;
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyMenu.Libraries.Helpers
{
    public static class ImageObjectHelper
    {

        public static Image OverlayUACOnImage(PictureBox pictureBox)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(pictureBox.Image);
                using (var g = Graphics.FromImage(bitmap))
                {
                    // The icon is placed at the left edge, 18 pixels above the bottom. If the copy
                    // fails the result is null; if ToBitmapSafe yields null, DrawImage throws and
                    // the unmarked copy is returned.
                    g.DrawImage(AppIconService.Instance.Uac.ToBitmapSafe(), 0, bitmap.Height - 18);
                }
            }
            catch { }

            return bitmap;
        }


        public static Bitmap OverlayCustomImage(this Bitmap backgroundImage, Bitmap overlayImage)
        {
            int width = backgroundImage.Width;
            int height = backgroundImage.Height;

            try
            {
                //Create image
                Bitmap newImage = new Bitmap(width, height);

                //Jumpstart GDI+
                using (Graphics g = Graphics.FromImage(newImage))
                {

                    g.DrawImage(backgroundImage, new Rectangle(0, 0, width, height), 0, 0, width, height, GraphicsUnit.Pixel);
                }

                //Add the thumbnail
                using (Graphics g = Graphics.FromImage(newImage))
                {
                    Bitmap overlayImageTranparent = overlayImage;

                    // Only a width mismatch triggers resizing, and then the overlay is stretched
                    // to the background's full size; it is always drawn from the top-left corner.
                    if (overlayImageTranparent.Width != width)
                        overlayImageTranparent = new Bitmap(overlayImageTranparent, new Size(width, height));

                    g.DrawImageUnscaled(overlayImageTranparent, 0, 0);

                }

                return newImage;
            }
            catch
            {
            }
            // Any failure returns the background bitmap itself rather than a copy.
            return backgroundImage;
        }

        public static Image OverlayMinimizeButtonOnImage(PictureBox pictureBox, Point mouseLocationOnImage)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = new Bitmap(pictureBox.Image);
                using (var g = Graphics.FromImage(bitmap))
                {
                    if (IsMouseHoveringMinimizeButton(pictureBox, mouseLocationOnImage))
                        g.DrawImage(AppIconService.Instance.MinimizeButtonHovering.ToBitmapSafe(), (bitmap.Width - 16), -4); 
                    else
                        g.DrawImage(AppIconService.Instance.MinimizeButton.ToBitmapSafe(), (bitmap.Width - 16), -4); 
                }
            }
            catch { }

            return bitmap;
        }

        public static bool IsMouseHoveringMinimizeButton(PictureBox pictureBox, Point mouseLocationOnImage)
        {
            // The hit area spans X from image width - 16 up to the width and Y from -4 to 12,
            // inclusive, in image pixels; e.g. for a 48-pixel-wide image, (40, 0) hits and (30, 0)
            // misses.
            if (mouseLocationOnImage.X > pictureBox.Image.Width || mouseLocationOnImage.X < pictureBox.Image.Width - 16 || mouseLocationOnImage.Y > 12 || mouseLocationOnImage.Y < -4)
                return false;

            return true;
        }

        public static Image GetImageFromPathIfExists(string folderPath, string searchPattern)
        {
            // Errors from listing the folder reach the caller; only a failure to load the first
            // matching file turns into null.
            string[] filesPath = Directory.GetFiles(folderPath, searchPattern, SearchOption.TopDirectoryOnly);

            if (filesPath.Length > 0)
                try
                {
                    return Image.FromFile(filesPath[0]);
                }
                catch { }

            return null;
        }

        [DebuggerHidden]
        public static Bitmap ToBitmapSafe(this Icon icon)
        {
            Bitmap bitmap = null;

            try
            {
                bitmap = icon.ToBitmap();

            }
            catch (ArgumentOutOfRangeException)
            {
                //Contournement du bogue :  https://connect.microsoft.com/VisualStudio/feedback/details/330751/icon-tobitmap-throws-an-exception

                try
                {
                    // When ToBitmap throws ArgumentOutOfRangeException the bitmap is built from
                    // the native icon handle instead; a disposed icon or any other error yields
                    // null.
                    bitmap = Bitmap.FromHicon(icon.Handle);
                }

                catch
                { 
                }


            }
            catch (ObjectDisposedException)
            {
            }

            catch
            {
            }

            return bitmap;
        }

    }
}

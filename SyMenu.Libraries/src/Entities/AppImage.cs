/*
 * Loads images embedded in the assembly and caches each one inside this instance under a
 * lowercased, trimmed key, so repeated reads of a property return the same Image object. Each
 * property goes through GetImageFromResource, which checks the cache and reads the manifest stream
 * only on a miss.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;

namespace SyMenu.Libraries.Entities
{
    public class AppImage
    {
        /// <summary>
        /// Keys are always lowercased and trimmed by the two cache helpers.
        /// </summary>
        private Dictionary<string, Image> _CachingImages = null;

        #region Constructor
        public AppImage()
        {
            this._CachingImages = new Dictionary<string, Image>(10);
        }
        #endregion

        #region Properties
        public Image ProgressIndicatorGreenAnimated => GetImageFromResource("progressIndicatorGreen.gif", ".gif");
        public Image ProgressIndicatorBlueAnimated => GetImageFromResource("progressIndicatorBlue.gif", ".gif");
        public Image Filter => GetImageFromResource("filter.png", ".png");
        public Image FormBannerHeader => GetImageFromResource("syMenuHeader.jpg", ".jpg");
        #endregion 

        #region Private methods
        /// <summary>
        /// Keys the cache by the resource name without ".gif", so "progressIndicatorBlue.gif" is
        /// stored as "progressindicatorblue". Its entries therefore don't share keys with those
        /// from GetImageFromResource, which keeps the extension.
        /// </summary>
        private Image getGifFromResource(string resource)
        {
            string resourceName = resource.Replace(".gif", string.Empty);
            Image img = CachingImageTryGetValue(resourceName);
            if (img == null)
            {
                img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream($"SyMenu.Libraries.AppImages.{resource}"));
                CachingIconsAdd(resourceName, img);
            }
            return img;
        }

        private Image GetImageFromResource(string resource, string extension)
        {
            Image img = CachingImageTryGetValue(resource);
            if (img == null)
            {
                img = Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream($"SyMenu.Libraries.AppImages.{resource}"));
                CachingIconsAdd(resource, img);
            }
            return img;
        }

        /// <summary>
        /// Replaces an existing entry with the same key instead of throwing on a duplicate.
        /// </summary>
        private void CachingIconsAdd(string name, Image image)
        {
            name = name.ToLower().Trim();
            if (_CachingImages.ContainsKey(name)) _CachingImages.Remove(name);
            _CachingImages.Add(name.ToLower().Trim(), image);
        }

        /// <summary>
        /// Returns null on a miss, which the callers take as the signal to load from the resource.
        /// </summary>
        private Image CachingImageTryGetValue(string name)
        {
            name = name.ToLower().Trim();
            if (_CachingImages.ContainsKey(name) == false) return null;
            Image img = null;
            _CachingImages.TryGetValue(name, out img);
            return img;
        }
        #endregion
    }
}

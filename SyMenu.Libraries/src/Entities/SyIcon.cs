using System;
using System.Drawing;
using System.Linq;
using System.IO;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Represents an icon associated with a SyMenu entity.
    /// </summary>
    public class SyIcon : IDisposable
    {
        #region Properties
        /// <summary>Rendered icon object.</summary>
        public Icon IconObject { get; set; }

        /// <summary>File path of the icon or source file (optional).</summary>
        public string FilePathIcon { get; set; }
        #endregion

        #region Constructor

        /// <summary>Creates an empty SyIcon with no file path.</summary>
        public SyIcon()
        {
            // This keeps FilePathIcon non-null when only an icon is given. The two-argument
            // constructor stores whatever path it receives, including null.
            this.FilePathIcon = string.Empty;
        }

        /// <summary>Creates a SyIcon from an existing Icon object.</summary>
        public SyIcon(Icon icon)
            : this()
        {
            this.IconObject = icon;
        }

        /// <summary>Creates a SyIcon from an Icon object and its source file path.</summary>
        public SyIcon(Icon icon, string filePathIcon)
        {
            this.IconObject = icon;
            this.FilePathIcon = filePathIcon;
        }
        #endregion

        #region Override methods
        /// <summary>Releases the underlying icon.</summary>
        public void Dispose()
        {
            // Disposing also releases an Icon that may be shared with other SyIcon instances.
            this.IconObject?.Dispose();
        }
        #endregion
    }
}

/*
 * Describes a Windows shell item (file, folder, drive or shortcut) by its name, path, optional
 * parameters and credentials. AddIcon lazily chooses an icon from the shortcut, the target or the
 * file extension. Equality and hashing use Path plus Param ignoring case, while ordering compares
 * Path alone.
 */
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Drawing;
using System.IO;
using SyMenu.Libraries.IconService;
using SyMenu.Libraries.Windows;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// Name, Path and IsFolder are fixed at construction. The other values can be set later.
    /// </summary>
    public class WinBaseEntity : IEquatable<WinBaseEntity>, IComparable<WinBaseEntity>
    {
        public string Name { get; private set; }
        public string Path { get; private set; }
        public bool IsFolder { get; private set; }
        public string Param { get; set; }
        public string Domain { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        private Icon iconElement = null;
        public Icon IconElement
        {
            get { return iconElement; }
            set
            {
                iconElement = value;
            }
        }

        /// <summary>
        /// Calcola l'icona di Windows associata al tipo di file (estensione/cartella/shortcut)
        /// </summary>
        public void AddIcon()
        {
            // An icon supplied to the constructor, or one computed before, is kept, so repeated
            // calls do no work.
            if (this.IconElement != null)
            {
                return;
            }

            Icon iconItem = null;
            String fileAssociated = Path;
            String extension = System.IO.Path.GetExtension(fileAssociated).ToLower();
            // For a shortcut, its own icon is used when it has an icon index. Otherwise a folder
            // target gets the folder icon, and an existing file target continues below with that
            // file. For example, "Tool.lnk" pointing at "C:\x\tool.exe" reaches the ".exe" branch
            // and extracts the icon from tool.exe. A missing target keeps ".lnk" for the lookup.
            if (extension == ".lnk")
            {
                string linkFileNameLnk = string.Empty;
                // Caso di file *.lnk per poter ricavare il file di destinazione
                using (ShellShortcut shellShortcutItem = new ShellShortcut(fileAssociated))
                {
                    if (shellShortcutItem.IconIndex >= 0)
                    {
                        iconItem = shellShortcutItem.Icon;
                    }
                    linkFileNameLnk = shellShortcutItem.Path;
                }

                // Se il collegamento era valido allora associa l'icona
                if (iconItem == null && Directory.Exists(linkFileNameLnk))
                {
                    iconItem = AppIconService.Instance.Directory;
                }

                if (iconItem == null && File.Exists(linkFileNameLnk))
                {
                    extension = System.IO.Path.GetExtension(linkFileNameLnk).ToLower();
                    fileAssociated = linkFileNameLnk;
                }
            }

            if (iconItem == null)
            {
                // Executables get their embedded icon, with the program image as the fallback
                // argument. Jar files use the program image, URL files the URL image, and other
                // extensions are looked up in the icon configuration.
                switch (extension)
                {
                    case ".exe":
                        iconItem = IconServiceHelper.GetIconFromFile(fileAssociated, AppIconService.Instance.Program);
                        break;
                    case ".jar":
                        iconItem = AppIconService.Instance.Program;
                        break;
                    case ".url":
                    case ".website":
                        iconItem = AppIconService.Instance.Url;
                        break;
                    // An empty extension means either a folder or a file with no extension. Only
                    // an existing folder gets the folder icon.
                    case "":
                        if (Directory.Exists(fileAssociated))
                        {
                            iconItem = AppIconService.Instance.Directory;
                        }
                        else
                        {
                            iconItem = ConfigurationHelper.IconConfigurationList.GetIconFromExtension(extension).IconObject;
                        }
                        break;
                    default:
                        iconItem = ConfigurationHelper.IconConfigurationList.GetIconFromExtension(extension).IconObject;
                        break;
                }

                // Covers an extension missing from the configuration or an executable that yields
                // no icon.
                if (iconItem == null)
                {
                    iconItem = AppIconService.Instance.Default;
                }
            }

            this.IconElement = iconItem == null ? AppIconService.Instance.Start : iconItem;
        }

        /// <summary>
        /// Tests the Directory bit of the attributes. A null, empty or missing path, or any
        /// exception, gives false.
        /// </summary>
        private bool CheckIsFolder(string path)
        {
            try
            {
                if (!string.IsNullOrEmpty(path))
                {
                    return (File.GetAttributes(path) & FileAttributes.Directory) == FileAttributes.Directory;
                }
            }
            catch { }
            return false;
        }

        public WinBaseEntity(string name, string path, Icon icon)
        {
            this.Name = name;
            this.Path = path;
            this.IconElement = icon;
            // Evaluated once here, so later changes on disk are not reflected.
            this.IsFolder = CheckIsFolder(path);
        }

        public WinBaseEntity(string name, string path)
            : this(name, path, null)
        { }

        /// <summary>
        /// The cast to string picks the (string, string) overload, so IsFolder starts false. A
        /// drive with a name such as "C:\" then takes that as its path and counts as a folder.
        /// </summary>
        public WinBaseEntity(string name, DriveInfo drive)
            : this(name, (string)null)
        {
            if (!string.IsNullOrEmpty(drive.Name))
            {
                this.Path = drive.Name;
                this.IsFolder = true;
            }
        }

        /// <summary>
        /// Compares Path and Param joined together, ignoring case, so "C:\Tools\App.exe" equals
        /// "c:\tools\app.exe" with the same parameters.
        /// </summary>
        public bool Equals(WinBaseEntity other)
        {
            if (other == null)
            {
                return false;
            }

            // No == operator is defined here, so this is a reference check that skips the string
            // comparison.
            if (this == other)
            {
                return true;
            }

            return (this.Path + this.Param).Equals(other.Path + other.Param, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The hash uses Path+Param ignoring case, as Equals does, so equal entries hash the same.
        /// </summary>
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Path + this.Param);
        }

        /// <summary>
        /// Compares Path with culture-sensitive string ordering, so sort order can treat case
        /// differently from Equals.
        /// </summary>
        int IComparable<WinBaseEntity>.CompareTo(WinBaseEntity other)
        {
            return this.Path.CompareTo(other.Path);
        }
    }
}

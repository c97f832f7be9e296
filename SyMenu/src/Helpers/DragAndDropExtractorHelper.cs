/*
 * Turns whatever was dropped onto the menu into a menu entity. The drop format decides the path: a
 * file list wins over a URL, which wins over the default of a dragged tree node. Files become
 * program or document entries, with shortcuts first resolved to their target. Folders become an
 * "Import" container holding every executable beneath them. URLs become links, and tree nodes are
 * looked up by GUID. Any exception returns null.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;

namespace SyMenu.Helpers;

public static class DragAndDropExtractorHelper
{
    #region Private Enums

    private enum DragEnum
    {
        SyNode, Link, File
    }

    #endregion Private Enums

    #region Methods
    /// <summary>
    /// File and link entities are created with the root service as parent and the application
    /// drive. File paths are stored through RelativePathEncodeSyMenuBase rather than as given.
    /// </summary>
    public static SyBaseEntity ExtractSyEntityFromDropData(DragEventArgs e)
    {
        SyBaseEntity ret = null;
        try
        {
            DragEnum kindOfItemToDrop = DragEnum.SyNode;
            if (e.Data.GetDataPresent("UniformResourceLocator"))
            {
                kindOfItemToDrop = DragEnum.Link;
            }

            // Checked after the URL format, so a drop carrying both formats is treated as files.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                kindOfItemToDrop = DragEnum.File;
            }

            switch (kindOfItemToDrop)
            {
                case DragEnum.File:

                    Array files = (Array)e.Data.GetData(DataFormats.FileDrop);
                    if (files == null)
                    {
                        return null;
                    }

                    // Each dropped path overwrites ret, so when several items are dropped only the
                    // entity built for the last one is returned.
                    foreach (object file in files)
                    {
#pragma warning disable CA1416 // Validar la compatibilidad de la plataforma
                        string path = file.ToString();
                        // Check if file or folder exists
                        if (File.Exists(path))
                        {
                            string extension = Path.GetExtension(path).ToLower();
                            // The name comes from the dropped file before shortcut resolution, so
                            // a resolved shortcut keeps the shortcut's own name.
                            string name = Path.GetFileNameWithoutExtension(path);
                            string param = string.Empty;
                            // Check for .lnk shortcut
                            if (extension == ".lnk")
                            {
                                // Check if shortcut is MSI-shortcut
                                string msi_path = WindowsAPIHelper.ParseMSIShortcut(path);
                                // Only a shortcut that is not an MSI one is read as a plain shell
                                // link. Its arguments become the program parameter, while an MSI
                                // target gets no parameter.
                                if (msi_path == null)
                                {
                                    using (ShellShortcut lnk = new ShellShortcut(path))
                                    {
                                        msi_path = lnk.Path;
                                        param = lnk.Arguments;
                                    }
                                }

                                // Check if the shortcut path is fine
                                if (msi_path != null && File.Exists(msi_path))
                                {
                                    // The target replaces the path only if it exists as a file. A
                                    // shortcut to a folder or to a missing target keeps the .lnk
                                    // path and extension, so it becomes a document below.
                                    path = msi_path;
                                    extension = Path.GetExtension(msi_path).ToLower();
                                }
                            }

                            FileInfo fileInfo = new FileInfo(path);
                            // Files with these extensions become runnable programs, with an icon
                            // extracted from the file. Anything else becomes a document whose two
                            // extra fields are empty.
                            if (extension == ".exe" || extension == ".dll" || extension == ".bat" || extension == ".vbs" || extension == ".jar")
                            {
                                SyIcon syIcon = AppIconService.Instance.ExtractIconFromFile(fileInfo.FullName, AppIconService.Instance.Default);

                                SyProgramCmd item = new SyProgramCmd(SyRootService.Instance, ConfigurationHelper.AppDrive, name, ConfigurationHelper.RelativePathEncodeSyMenuBase(fileInfo.FullName), ConfigurationHelper.RelativePathEncodeSyMenuBase(syIcon.FilePathIcon), param);
                                item.Param = param;
                                ret = item;
                            }
                            else
                            {
                                SyDocument item = new SyDocument(SyRootService.Instance, ConfigurationHelper.AppDrive, name, ConfigurationHelper.RelativePathEncodeSyMenuBase(fileInfo.FullName), string.Empty, string.Empty);
                                ret = item;
                            }
                        }

                        if (Directory.Exists(path))
                        {
                            // A folder becomes a container named "Import". Files inside it other
                            // than .exe are not added.
                            ret = new SyContainer(SyRootService.Instance, ConfigurationHelper.AppDrive, "Import", string.Empty, EnumAppIcon.SyContainerFolder);

                            // Intead of SyFolder, create all items with their own icon, exe, bat, url, others
                            DirectoryInfo directory = new DirectoryInfo(path);
                            // AllDirectories searches every subfolder. Each program is created
                            // with the container as its parent argument, and nothing else here
                            // keeps a reference to it.
                            foreach (FileInfo item in directory.GetFiles("*.exe", SearchOption.AllDirectories))
                            {
                                SyIcon syIcon = AppIconService.Instance.ExtractIconFromFile(item.FullName, AppIconService.Instance.Default);

                                SyProgramCmd syProgram = new SyProgramCmd(
                                    (SyContainer)ret,
                                    ConfigurationHelper.AppDrive,
                                    Path.GetFileNameWithoutExtension(item.Name), ConfigurationHelper.RelativePathEncodeSyMenuBase(item.FullName),
                                    ConfigurationHelper.RelativePathEncodeSyMenuBase(syIcon.FilePathIcon), string.Empty);
                            }
                        }
#pragma warning restore CA1416 // Validar la compatibilidad de la plataforma
                    }
                    break;
                case DragEnum.Link:
                    // The dropped text is used both as the link name and as its target.
                    string link = e.Data.GetData(DataFormats.StringFormat).ToString();
                    ret = new SyLink(SyRootService.Instance, ConfigurationHelper.AppDrive, link, string.Empty, link, string.Empty);
                    break;
                default:
                    // A dragged tree node is resolved through the items service by its item GUID.
                    // If the data holds no SyTreeNode, GetData yields null, the member access
                    // throws, and the method returns null.
                    ret = SyItemsService.GetItemFromGuid(((SyTreeNode)e.Data.GetData(typeof(SyTreeNode))).SyItem.Guid, false, true);
                    break;
            }
        }
        catch
        {
            return null;
        }

        return ret;
    }
    #endregion
}

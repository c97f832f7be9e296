/*
 * Holds the file names of the icon resources as compile-time constants, so callers refer to an
 * icon by a symbolic name instead of repeating the literal. Each value is a bare file name ending
 * in ".ico" with no folder part. How a name is turned into an image is left to the code that reads
 * these constants. Because they are const fields, their values are copied into each call site at
 * build time, so renaming an icon file means changing the literal here and rebuilding the code
 * that uses it.
 */
using System;

namespace SyMenu
{
    internal static class AppIconsConstant
    {
        internal const String Spacer = "spacer.ico";
        internal const String Separator = "separator.ico";
        internal const String Question = "question.ico";
        internal const String SyMenu = "symenu.ico";
        internal const String Command = "command.ico";
        /// <summary>
        /// Three drive icons: one off state and two on states that differ only by the colour in the
        /// name.
        /// </summary>
        internal const String DriveOff = "driveOff.ico";
        internal const String DriveOnGreen = "driveOnGreen.ico";
        internal const String DriveOnRed = "driveOnRed.ico";
        internal const String Recent = "recent.ico";
        internal const String Options = "options.ico";
        internal const String Tools = "tools.ico";
        internal const String Start = "start.ico";
        internal const String Monitor = "monitor.ico";
        internal const String Autoexec = "autoexec.ico";
        internal const String Exit = "exit.ico";
        internal const String Reload = "reload.ico";
        internal const String ExtMan = "extMan.ico";
        internal const String Default = "default.ico";
        /// <summary>
        /// The folder menu icon has a closed and an open form. The open form also has seven colour
        /// variants that keep the base name and insert the colour before the extension, so
        /// "openFolderMenu.ico" becomes "openFolderMenu.red.ico".
        /// </summary>
        internal const String ClosedFolderMenu = "closedFolderMenu.ico";
        internal const String OpenFolderMenu = "openFolderMenu.ico";
        internal const String OpenFolderMenubBlack = "openFolderMenu.black.ico";
        internal const String OpenFolderMenuBlue = "openFolderMenu.blue.ico";
        internal const String OpenFolderMenuGray = "openFolderMenu.gray.ico";
        internal const String OpenFolderMenuGreen = "openFolderMenu.green.ico";
        internal const String OpenFolderMenuRed = "openFolderMenu.red.ico";
        internal const String OpenFolderMenuPurple = "openFolderMenu.purple.ico";
        internal const String OpenFolderMenuWhite = "openFolderMenu.white.ico";
        internal const String Folder = "folder.ico";
        internal const String Program = "program.ico";
        internal const String Cmd = "cmd.ico";
        internal const String Url = "url.ico";
        internal const String Remove = "remove.ico";
        internal const String Help = "help.ico";
        internal const String CheckUpdate = "checkUpdate.ico";
        internal const String Information = "information.ico";
        internal const String Archive = "archive.ico";
        internal const String Image = "image.ico";
        internal const String Text = "text.ico";
        internal const String Chm = "chm.ico";
        internal const String MsWord = "msword.ico";
        internal const String MsExcel = "msexcel.ico";
        internal const String MsPowerpoint = "mspowerpoint.ico";
        internal const String Pdf = "pdf.ico";
        internal const String Music = "music.ico";
        internal const String RunAs = "runAs.ico";
        internal const String Run = "run.ico";
        internal const String Properties = "properties.ico";
        internal const String UpLevel = "upLevel.ico";
        internal const String OrderAZ = "orderAZ.ico";
        internal const String OrderZA = "orderZA.ico";
        internal const String CompressAll = "compressAll.ico";
        internal const String ExpandAll = "expandAll.ico";
        internal const String Import = "import.ico";
        internal const String Unlinked = "unlinked.ico";
        internal const String Uac = "uac.ico";
        /// <summary>
        /// The constant name and the file name differ here: ControlPanel maps to "cp.ico", so
        /// searching the icon files for "controlpanel" will not find it.
        /// </summary>
        internal const String ControlPanel = "cp.ico";
        internal const string Plugin = "plugin.ico";
        internal const string Changelog = "changelog.ico";
        internal const string SearchSyMenu = "searchSyMenu.ico";
        internal const string SearchFileSystem = "searchFileSystem.ico";
    }
}

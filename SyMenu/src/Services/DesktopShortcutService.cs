/*
 * Creates and removes desktop .lnk files that start programs through SyMenu.exe. Each one is
 * marked with the user GUID in its Description so later calls can recognise it.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Windows;
using System;
using System.IO;

namespace SyMenu.Services
{
	#region Using directives
	#endregion

	/// <summary>Helper for desktop shortcuts management</summary>
	public class DesktopShortcutService
	{
		#region private Properties and Methods
		/// <summary>
		/// Static initializers run once, on first use of the class, so later configuration changes
		/// are not picked up here.
		/// </summary>
		private static string _GuidSyMenu = ConfigurationHelper.UserGuid.ToString();
		private static string _DesktopPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
		private static string _SyMenuFullPath = Path.Combine(ConfigurationHelper.AppFolder, "SyMenu.exe");
		#endregion

		#region public methods
		/// <summary>Create a new single program desktop shortcut</summary>
		public static void CreateShortcut(SyProgramCmd syProgram)
		{
			try
			{
				// Tries "<Name> (Sy).lnk"; while a file of that name exists without the GUID mark,
				// it appends "_", e.g. "Notepad (Sy)_.lnk". A marked file found on the way ends
				// the method without writing, and every error is swallowed.
				string shortcutPathTest = Path.Combine(_DesktopPath, syProgram.Name) + " (Sy)";
				while (File.Exists(shortcutPathTest + ".lnk"))
				{
					using (ShellShortcut shortcutTmp = new ShellShortcut(shortcutPathTest + ".lnk"))
					{
						if (shortcutTmp.Description == _GuidSyMenu)
						{ // already exists
							return;
						}
						shortcutPathTest += "_";
					}
				}
				// ok, we can create it!
				using (ShellShortcut shortcut = new ShellShortcut(shortcutPathTest + ".lnk"))
				{
					shortcut.Description = _GuidSyMenu;
					shortcut.Path = _SyMenuFullPath;
					shortcut.Arguments = $"-run{syProgram.Guid}";
					shortcut.WorkingDirectory = ConfigurationHelper.AppFolder;
					shortcut.IconPath = syProgram.PathReal;
					shortcut.Save();
				}
			}
			catch
			{ }
		}
		/// <summary>Delete all SyMenu desktop shorcut</summary>
		public static void DeleteAllSyMenuShortcut()
		{
			// Each file has its own try, so a shortcut that cannot be read or deleted is skipped
			// and the rest are still checked. Only top-level .lnk files carrying the GUID mark are
			// deleted.
			foreach (string file in Directory.GetFiles(_DesktopPath, "*.lnk", SearchOption.TopDirectoryOnly))
			{
				try
				{
					bool isSyMenuShortcut = false;
					using (ShellShortcut shortcutTmp = new ShellShortcut(file))
					{
						isSyMenuShortcut = shortcutTmp.Description == _GuidSyMenu;
					}
					if (isSyMenuShortcut)
					{
						File.Delete(file);
					}
				}
				catch
				{ }
			}
		}
		#endregion
	}
}

/*
 * Builds and caches the list of installed PAF programs from the "*_paf_*" subfolders of the PAF
 * folder. InstalledProgramList scans on first access and keeps the result in a static field until
 * ResetInstalledProgramList clears it. Each folder gives an entry only when
 * FileSystemHelper.GetRootExecutable succeeds on it. The entry comes from SyMenu's own item for
 * that executable when there is one, otherwise from the folder name.
 */
namespace SyMenu.Plugin.PAF.Helper
{
	using System;
	using System.Collections.Generic;
	using System.IO;

	using SyMenu.Plugin.Resources.V01.Entities;
	using SyMenu.Plugin.Resources.V01.Helpers;

	using SyMenu.Plugin.PAF.Entities;

	public static class PAFProgramsInstalledHelper
	{
		private static List<SyItemPaf> _InstalledProgramList = null;

		/// <summary>
		/// The programs installed in the PAF folder, one per "&lt;name&gt;_paf_&lt;version&gt;" folder
		/// holding a single executable; read again after ResetInstalledProgramList.
		/// </summary>
		public static List<SyItemPaf> InstalledProgramList
		{
			get
			{
				if (_InstalledProgramList == null)
				{
					_InstalledProgramList = ReadInstalledProgramList();
				}

				return _InstalledProgramList;
			}
		}

		public static void ResetInstalledProgramList()
		{
			_InstalledProgramList = null;
		}

		private static List<SyItemPaf> ReadInstalledProgramList()
		{
			List<SyItemPaf> list = new List<SyItemPaf>();

			// A missing PAF folder yields an empty list, which is cached like any other result.
			if (PAFFolderHelper.PafFolder == null || !PAFFolderHelper.PafFolder.Exists)
			{
				return list;
			}

			List<SyItem> syMenuItems = SyMenuEntityHelper.GetAllSyItem();

			foreach (DirectoryInfo folder in PAFFolderHelper.PafFolder.GetDirectories("*_paf_*"))
			{
				FileInfo executable;

				try
				{
					executable = FileSystemHelper.GetRootExecutable(folder);
				}
				catch
				{
					// Folders where GetRootExecutable throws are left out without notice.
					continue;
				}

				// The item SyMenu holds for this executable, if any, gives its GUID, name and icon.
				SyItem syMenuItem = syMenuItems.Find(delegate(SyItem currItem) { return string.Equals(currItem.FullPath, executable.FullName, StringComparison.InvariantCultureIgnoreCase); });
				SyItemPaf syItemPaf = syMenuItem != null ? SyItemPaf.HydrateSyItemPafWithSyItem(syMenuItem) : null;

				if (syItemPaf == null)
				{
					// The split is at the first "_paf_", whose length is 5: "Foo_paf_1.2" gives
					// index 3, name "Foo" and version "1.2".
					int index = folder.Name.IndexOf("_paf_");
					syItemPaf = SyItemPaf.HydrateSyItemPafWithFileSystem(folder.Name.Substring(0, index), folder.Name.Substring(index + 5));
					syItemPaf.FullPath = executable.FullName;
				}

				list.Add(syItemPaf);
			}

			return list;
		}
	}
}

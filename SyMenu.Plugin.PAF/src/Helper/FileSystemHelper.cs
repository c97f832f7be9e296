/*
 * Directory helpers that merge an unpacked package into its destination. Files are moved by
 * copying over same-named targets and then deleting the source. Subtrees are merged recursively,
 * leaving emptied source folders for SafeDeleteFolder.
 */
namespace SyMenu.Plugin.PAF.Helper
{
	using System;
	using System.IO;

	public static class FileSystemHelper
	{
		public static void CreateSubFolderIfDoesntExist(DirectoryInfo mainFolder, string subfolderName)
		{
			if (!Directory.Exists(Path.Combine(mainFolder.FullName, subfolderName)))
			{
				mainFolder.CreateSubdirectory(subfolderName);
			}
		}

		/// <summary>
		/// Does nothing when the source is missing; the target must already exist. Only top-level
		/// files move, and if a copy fails, earlier files stay moved.
		/// </summary>
		public static void MoveFilesFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
		{
			if (sourceFolder.Exists)
			{
				FileInfo[] files = sourceFolder.GetFiles();

				foreach (FileInfo file in files)
				{
					file.CopyTo(Path.Combine(targetFolder.FullName, file.Name), true);
					file.Delete();
				}
			}
		}

		public static void SafeDeleteFolder(DirectoryInfo folderToDelete)
		{
			if (folderToDelete.Exists)
			{
				folderToDelete.Delete(true);
			}
		}

		/// <summary>
		/// Creates each target level on demand, moves its files, then recurses per subfolder;
		/// target files absent from the source are kept.
		/// </summary>
		public static void MoveFilesAndSubFromFolderToFolder(DirectoryInfo sourceFolder, DirectoryInfo targetFolder)
		{
			if (sourceFolder.Exists)
			{
				if (!targetFolder.Exists)
				{
					targetFolder.Create();
				}

				MoveFilesFromFolderToFolder(sourceFolder, targetFolder);

				DirectoryInfo[] folders = sourceFolder.GetDirectories();

				foreach (DirectoryInfo folder in folders)
				{
					DirectoryInfo newfolder = new DirectoryInfo(Path.Combine(targetFolder.FullName, folder.Name));

					MoveFilesAndSubFromFolderToFolder(folder, newfolder);
				}
			}
		}

		/// <summary>
		/// Throws for zero as well as for several .exe files at the top level, and returns only an
		/// exact single match.
		/// </summary>
		public static FileInfo GetRootExecutable(DirectoryInfo targetFolder)
		{
			FileInfo[] files = targetFolder.GetFiles("*.exe");

			if (files.Length != 1)
			{
				throw new Exception("More than one executable file in root folder");
			}

			return files[0];
		}
	}
}

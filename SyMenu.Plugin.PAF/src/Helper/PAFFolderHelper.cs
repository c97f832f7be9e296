namespace SyMenu.Plugin.PAF.Helper
{
	using System.IO;

	using SyMenu.Plugin.Resources.V01.Helpers;

	public static class PAFFolderHelper
	{
		/// <summary>
		/// Gets or sets the PAF folder
		/// </summary>
		/// <value>
		/// The PAF folder
		/// </value>
		public static DirectoryInfo PafFolder { get; set; }
		/// <summary>
		/// Initializes the PAF folder.
		/// </summary>
		public static bool InitializePafFolder()
		{
			string syMenuFolder = null;

			try
			{
				// Resetting previous status
				PAFProgramsInstalledHelper.ResetInstalledProgramList();

				syMenuFolder = SyMenuConfigurationHelper.GetConfigurationKey(SyMenuConfigurationHelper.ConfigurationElementEnum.SyMenuRelativeDirectory);

				PafFolder = new DirectoryInfo(Path.Combine(syMenuFolder, "PAF"));

				// Creating PAF inside SyMenu
				if (!PafFolder.Exists)
				{
					PafFolder.Create();
				}

				// Creating and deleting a randomly named folder proves PafFolder is writable; any
				// failure along the way returns false.
				string fakeFile = Path.Combine(PafFolder.FullName, Path.GetRandomFileName());

				DirectoryInfo testDirectory = new DirectoryInfo(fakeFile);

				testDirectory.Create();
				testDirectory.Delete();

				return true;
			}
			catch
			{
				return false;
			}
		}
	}
}

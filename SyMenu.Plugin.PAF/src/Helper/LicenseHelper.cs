/*
 * Shows App\AppInfo\eula.txt from the installed folder in a modal formLicense dialog when exactly
 * one non-empty file exists; a missing folder, missing or empty file, or any exception ends
 * silently.
 */
namespace SyMenu.Plugin.PAF.Helper
{
	using System.IO;
	using SyMenu.Plugin.PAF.Forms;

	internal class LicenseHelper
	{
		public static void CheckLicense(string finalDestinationFolder)
		{
			try
			{
				DirectoryInfo appInfo = new DirectoryInfo(Path.Combine(finalDestinationFolder, @"App\AppInfo"));

				if (!appInfo.Exists)
				{
					return;
				}

				FileInfo[] eulas = appInfo.GetFiles("eula.txt", SearchOption.TopDirectoryOnly);

				if (eulas.Length != 1)
				{
					return;
				}

				var eulaFilecontent = File.ReadAllText(eulas[0].FullName);

				if (string.IsNullOrEmpty(eulaFilecontent))
				{
					return;
				}

				formLicense form = new formLicense(eulaFilecontent);

				form.ShowDialog();
			}
			catch
			{
			}
		}
	}
}

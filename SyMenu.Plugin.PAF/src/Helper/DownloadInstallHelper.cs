/*
 * Installs a packaged program into a destination folder. The package is either downloaded over
 * HTTP or given as a local file. It is unpacked with 7z.exe into a temporary folder, then
 * rearranged into an App/Data/Other layout in the destination. Finally, any extra file named in
 * the destination's App\AppInfo\installer.ini is fetched. DownloadAndInstall runs the steps in
 * this order: writability check, download, unpack, install, extra download; InstallFromFile runs
 * the same sequence without the download. Progress goes through the BackgroundWorker kept in a
 * static field, and one static status object is mutated and passed with every report.
 */
namespace SyMenu.Plugin.PAF.Helper
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Reflection;
	using System.Threading;

	using SyMenu.Plugin.Resources.V01.Helpers;

	using SyMenu.Plugin.PAF.Entities;

	public static class DownloadInstallHelper
	{
		/// <summary>
		/// The same instance is passed to every ReportProgress call and changed afterwards, so a
		/// receiver that keeps the reference sees later changes; Message carries over between
		/// statuses unless a step resets it.
		/// </summary>
		private static InstallationStatus _InstallationStatus = new InstallationStatus();

		/// <summary>
		/// Assigned only by DownloadAndInstall and read by every method here that reports progress.
		/// </summary>
		private static BackgroundWorker _Worker = null;

		/// <summary>
		/// Timeout time in milliseconds between connection and the first data response
		/// </summary>
		private static int timeoutMilliseconds = 10000;

		/// <summary>
		/// Runs once before the class is first used; it reaches non-public UriParser members by
		/// reflection, and if either member is not found the parsers are left as they are.
		/// </summary>
		static DownloadInstallHelper()
		{
			// Forcing to accept any characters in URI
			MethodInfo getSyntaxMethod = typeof(UriParser).GetMethod("GetSyntax", BindingFlags.Static | BindingFlags.NonPublic);
			FieldInfo uriParserFieldInfo = typeof(UriParser).GetField("m_Flags", BindingFlags.Instance | BindingFlags.NonPublic);
			if (getSyntaxMethod != null && uriParserFieldInfo != null)
			{
				foreach (string parserName in new string[] { "http", "https" })
				{
					// GetSyntax returns the parser object registered for the scheme, so the flag
					// change applies to that shared object rather than to a copy.
					UriParser parser = (UriParser)getSyntaxMethod.Invoke(null, new object[] { parserName });
					if (parser != null)
					{
						// The flags are read as an int and written back only when the bit is
						// currently set.
						int flagsValue = (int)uriParserFieldInfo.GetValue(parser);
						// Clear the CanonicalizeAsFilePath attribute
						if ((flagsValue & 0x1000000) != 0)
							uriParserFieldInfo.SetValue(parser, flagsValue & ~0x1000000);
					}
				}
			}
		}

		/// <summary>
		/// Example: name "Foo" unpacks into the user temp folder plus "Foo". With no previous
		/// folder the check takes the new-folder branch and Install creates the destination; any
		/// exception ends the method with no status report.
		/// </summary>
		public static void InstallFromFile(string fullpathFile, string name, string destinationFolder)
		{
			try
			{
				string tempFolder = Path.Combine(Path.GetTempPath(), name);

				if (!CheckingFileSystem(null, destinationFolder))
				{
					return;
				}

				Unpacking(fullpathFile, tempFolder);
				Install(tempFolder, null, destinationFolder);
				// Runs after Install because installer.ini is read from the destination; Install
				// has already deleted the temp folder, which DownloadFromInside recreates to hold
				// the extra file.
				DownloadFromInside(destinationFolder, tempFolder);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Meant to run on the worker thread, with every status reported at percentage 0 except
		/// download progress. A failed check returns with the error already reported, and when
		/// Download returns false (error, timeout or cancellation) nothing is unpacked.
		/// </summary>
		public static void DownloadAndInstall(string downloadUrl, string name, string previousFolder, string destinationFolder, BackgroundWorker backgroundWorker)
		{
			_Worker = backgroundWorker;

			try
			{
				// Both temp names derive from name, e.g. "Foo" gives "Foo.paf.exe" and
				// "Foo.paf.folder"; the exe is recreated by File.Create on each download.
				string fileTemp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".paf.exe");
				string folderTemp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), name + ".paf.folder");

				_InstallationStatus.Status = InstallationStatusEnum.checkingFileSystem;
				_Worker.ReportProgress(0, _InstallationStatus);
				Thread.Sleep(100);

				if (!CheckingFileSystem(previousFolder, destinationFolder))
				{
					return;
				}

				_InstallationStatus.Status = InstallationStatusEnum.checkedFileSystem;
				_Worker.ReportProgress(0, _InstallationStatus);
				Thread.Sleep(100);

				if (Download(downloadUrl, fileTemp, true))
				{
					_InstallationStatus.Status = InstallationStatusEnum.unpacking;
					_InstallationStatus.Message = string.Empty;
					_Worker.ReportProgress(0, _InstallationStatus);
					// Appends underscores until the name is free, e.g. with "Foo.paf.folder" and
					// "Foo.paf.folder_" present it unpacks into "Foo.paf.folder__", so old
					// contents never mix with the new package.
					while (System.IO.Directory.Exists(folderTemp))
					{
						folderTemp += "_";
					}

					Unpacking(fileTemp, folderTemp);

					_InstallationStatus.Status = InstallationStatusEnum.installing;
					_Worker.ReportProgress(0, _InstallationStatus);

					Install(folderTemp, previousFolder, destinationFolder);
					DownloadFromInside(destinationFolder, folderTemp);
				}
			}
			catch (ThreadAbortException)
			{
				// Aborting the worker thread lands here; the status becomes stopped without a
				// report, and the runtime rethrows the abort when this block ends.
				_InstallationStatus.Status = InstallationStatusEnum.stopped;
			}
			catch (System.Exception)
			{
				// Any other exception, including WebExceptions other than timeouts that Download
				// rethrows, is reported as error.
				_InstallationStatus.Status = InstallationStatusEnum.error;
				_Worker.ReportProgress(0, _InstallationStatus);
			}
		}

		/// <summary>
		/// Probes writability on an existing previousFolder when given, otherwise on
		/// destinationFolder. An existing folder is renamed to "X.tmp" and back, which fails when
		/// the drive is read-only or a file inside is held open; a missing folder is created and
		/// deleted. On failure it sets error with a message naming the folder, reports it and
		/// returns false.
		/// </summary>
		private static bool CheckingFileSystem(string previousFolder, string destinationFolder)
		{
			System.IO.DirectoryInfo destinationTempFolder = null;

			if (!string.IsNullOrEmpty(previousFolder) && System.IO.Directory.Exists(previousFolder))
			{
				try
				{
					destinationTempFolder = new System.IO.DirectoryInfo(previousFolder);
					// MoveTo updates the instance to its new path, so the second MoveTo on the
					// same object renames "D:\PAF\Foo.tmp" back to "D:\PAF\Foo"; if "Foo.tmp"
					// already exists the first move throws and the folder is reported as not
					// writable.
					destinationTempFolder.MoveTo(previousFolder + ".tmp");
					destinationTempFolder.MoveTo(previousFolder);
				}
				catch
				{
					_InstallationStatus.Status = InstallationStatusEnum.error;
					_InstallationStatus.Message = string.Format("Destination folder {0} is not writable. Is your unit a read only one or is the program inside running?", previousFolder);

					_Worker.ReportProgress(0, _InstallationStatus);

					return false;
				}
			}
			else
			{
				try
				{
					destinationTempFolder = new System.IO.DirectoryInfo(destinationFolder);

					if (destinationTempFolder.Exists)
					{
						destinationTempFolder.MoveTo(destinationFolder + ".tmp");
						destinationTempFolder.MoveTo(destinationFolder);
					}
					else
					{
						// Nothing is left behind when the probe succeeds, since the folder did not
						// exist before.
						System.IO.Directory.CreateDirectory(destinationFolder);
						System.IO.Directory.Delete(destinationFolder);
					}

				}
				catch
				{
					_InstallationStatus.Status = InstallationStatusEnum.error;
					_InstallationStatus.Message = string.Format("Destination folder {0} is not writable. Is your unit a read only one or is the program inside running?", destinationFolder);

					_Worker.ReportProgress(0, _InstallationStatus);

					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// Starts 7z.exe from the current working directory, not the assembly folder, with a hidden
		/// window. "x" extracts with paths, -y answers yes to prompts and -o names the output
		/// folder with no space after it, e.g. x "C:\T\Foo.paf.exe" -y -o"C:\T\Foo.paf.folder". It
		/// blocks until the process exits so callers can read the folder next, and returns true
		/// without reading the exit code.
		/// </summary>
		private static bool Unpacking(string fileZipped, string folderToUnpack)
		{
			// Start the child process.
			ProcessStartInfo startInfo = new ProcessStartInfo();

			startInfo.WindowStyle = ProcessWindowStyle.Hidden;
			startInfo.FileName = Path.Combine(Directory.GetCurrentDirectory(), "7z.exe");
			startInfo.Arguments = "x \"" + fileZipped + "\" -y -o\"" + folderToUnpack + "\"";

			Process process = Process.Start(startInfo);
			process.WaitForExit();

			return true;
		}

		/// <summary>
		/// Update mode reuses previousFolder and renames it to destinationFolder when they differ;
		/// new mode creates destinationFolder. Package contents are then moved in a fixed order and
		/// the temp tree is removed.
		/// </summary>
		private static bool Install(string folderPafTemp, string previousFolder, string destinationFolder)
		{
			// Carpeta App --> Carpeta final
			// Carpeta Other --> Carpeta final
			// Carpeta $_OUTDIR --->Carpeta final

			System.IO.DirectoryInfo destinationTempFolder = new System.IO.DirectoryInfo(folderPafTemp);
			System.IO.DirectoryInfo finalDestinationFolder = null;

			if (!string.IsNullOrEmpty(previousFolder) && System.IO.Directory.Exists(previousFolder))
			{
				// Update
				finalDestinationFolder = new System.IO.DirectoryInfo(previousFolder);
				// Paths are normalized before comparing, so "C:\PAF\Foo\" and "c:\paf\foo" count
				// as the same folder and no rename is attempted.
				if (!string.Equals(
					Path.GetFullPath(previousFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
					Path.GetFullPath(destinationFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar),
					StringComparison.OrdinalIgnoreCase))
				{
					finalDestinationFolder.MoveTo(destinationFolder);
				}
			}
			else
			{
				// New
				finalDestinationFolder = new System.IO.DirectoryInfo(destinationFolder);

				if (!finalDestinationFolder.Exists)
				{
					finalDestinationFolder.Create();
				}
			}

			// These folders must exist first because MoveFilesFromFolderToFolder copies into its
			// target without creating it.
			FileSystemHelper.CreateSubFolderIfDoesntExist(finalDestinationFolder, "App");
			FileSystemHelper.CreateSubFolderIfDoesntExist(finalDestinationFolder, "Data");
			FileSystemHelper.CreateSubFolderIfDoesntExist(finalDestinationFolder, "Other");

			// Only loose files from the temp root, $R0 and $2 reach the destination root,
			// overwriting same names; subfolders of $R0 and $2 are deleted with them.
			FileSystemHelper.MoveFilesFromFolderToFolder(destinationTempFolder, finalDestinationFolder);

			System.IO.DirectoryInfo tempFolderR0 = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, "$R0"));
			System.IO.DirectoryInfo tempFolderR2 = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, "$2"));

			FileSystemHelper.MoveFilesFromFolderToFolder(tempFolderR0, finalDestinationFolder);
			FileSystemHelper.MoveFilesFromFolderToFolder(tempFolderR2, finalDestinationFolder);

			FileSystemHelper.SafeDeleteFolder(tempFolderR0);
			FileSystemHelper.SafeDeleteFolder(tempFolderR2);

			System.IO.DirectoryInfo tempFolderOther = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, "Other"));

			// Other and App are merged recursively, keeping destination files the package lacks;
			// the emptied source trees are deleted afterwards because the merge does not remove
			// them.
			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderOther, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, "Other")));
			FileSystemHelper.SafeDeleteFolder(tempFolderOther);

			System.IO.DirectoryInfo tempFolderApp = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, "App"));

			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderApp, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, "App")));
			FileSystemHelper.SafeDeleteFolder(tempFolderApp);

			System.IO.DirectoryInfo tempFolderOutDir = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, "$_OUTDIR"));

			System.IO.DirectoryInfo tempFolderOutDirHelp = new System.IO.DirectoryInfo(System.IO.Path.Combine(tempFolderOutDir.FullName, "Help"));
			System.IO.DirectoryInfo tempFolderOutDirSource = new System.IO.DirectoryInfo(System.IO.Path.Combine(tempFolderOutDir.FullName, "Source"));
			System.IO.DirectoryInfo tempFolderOutDirData = new System.IO.DirectoryInfo(System.IO.Path.Combine(tempFolderOutDir.FullName, "Data"));

			System.IO.DirectoryInfo tempFolderPlugin = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationTempFolder.FullName, @"$PLUGINSDIR\Downloaded"));

			// Help, Source and Data are moved out and deleted before the rest of $_OUTDIR is
			// merged into App, so they end up under Other and Data rather than App.
			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderOutDirHelp, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, @"Other\Help")));
			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderOutDirSource, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, @"Other\Source")));
			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderOutDirData, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, @"Data")));
			// Only top-level files of $PLUGINSDIR\Downloaded are moved, into the destination root.
			FileSystemHelper.MoveFilesFromFolderToFolder(tempFolderPlugin, finalDestinationFolder);

			FileSystemHelper.SafeDeleteFolder(tempFolderOutDirHelp);
			FileSystemHelper.SafeDeleteFolder(tempFolderOutDirSource);
			FileSystemHelper.SafeDeleteFolder(tempFolderOutDirData);
			FileSystemHelper.SafeDeleteFolder(tempFolderPlugin);

			FileSystemHelper.MoveFilesAndSubFromFolderToFolder(tempFolderOutDir, new System.IO.DirectoryInfo(System.IO.Path.Combine(finalDestinationFolder.FullName, "App")));

			// Removes everything still left in the temp tree, including folders not mapped above.
			FileSystemHelper.SafeDeleteFolder(destinationTempFolder);

			return true;
		}
		/// <summary>
		/// Downloads an additional file declared in installer.ini, like an extension for a portable browser
		/// </summary>
		/// <param name="destinationFolder"></param>
		/// <param name="tempFolder"></param>
		/// <returns></returns>
		private static bool DownloadFromInside(string destinationFolder, string tempFolder)
		{
			// Descargarse algo que esté dentro en el installer.ini
			// Por ejemplo Adblock Plus para el portable de Firefox
			// [Directories]
			// DownloadDir=Data
			// [Configuration]
			// DownloadURL=https://update.adblockplus.org/releases/latest/adblockplusfirefox/adblockplusfirefox-1.8.3.xpi
			// DownloadFilename=ADBPLUS.xpi
			// DownloadProgramTitle=Downloading of Adblock Plus
			try
			{
				// Returns false without downloading when App\AppInfo or installer.ini is absent.
				System.IO.DirectoryInfo installerIniFolder = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationFolder, @"App\AppInfo"));

				if (!installerIniFolder.Exists)
				{
					return false;
				}

				System.IO.FileInfo[] iniFiles = installerIniFolder.GetFiles("installer.ini", System.IO.SearchOption.TopDirectoryOnly);

				if (iniFiles.Length != 1)
				{
					return false;
				}

				string fileContent = System.IO.File.ReadAllText(iniFiles[0].FullName);

				string[] lines = fileContent.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);

				string downloadUrl = string.Empty;
				string downloadTo = string.Empty;

				string advancedExtract1To = string.Empty;

				string downloadFilename = string.Empty;

				// Keys are matched by prefix on any line regardless of ini section and ignoring
				// case, so a key repeated later overrides earlier values; a line with leading
				// spaces does not match, and values are kept verbatim.
				foreach (string line in lines)
				{
					if (line.StartsWith("DownloadURL=", StringComparison.InvariantCultureIgnoreCase))
					{
						downloadUrl = line.Substring("DownloadURL=".Length);
					}

					if (line.StartsWith("AdvancedExtract1To=", StringComparison.InvariantCultureIgnoreCase))
					{
						advancedExtract1To = line.Substring("AdvancedExtract1To=".Length);
					}

					if (line.StartsWith("DownloadFilename=", StringComparison.InvariantCultureIgnoreCase))
					{
						downloadFilename = line.Substring("DownloadFilename=".Length);
					}

					if (line.StartsWith("DownloadTo=", StringComparison.InvariantCultureIgnoreCase))
					{
						downloadTo = line.Substring("DownloadTo=".Length);
					}
				}

				// DownloadTo wins; e.g. a file with only "AdvancedExtract1To=Data\Ext" sends the
				// download to Data\Ext.
				if (string.IsNullOrEmpty(downloadTo))
				{
					downloadTo = advancedExtract1To;
				}

				if (string.IsNullOrEmpty(downloadUrl) || string.IsNullOrEmpty(downloadTo))
				{
					return false;
				}

				System.IO.Directory.CreateDirectory(tempFolder);

				System.IO.FileInfo fileDownloaded = new System.IO.FileInfo(System.IO.Path.Combine(tempFolder, downloadFilename));

				// Rejects a DownloadFilename that resolves outside the temp folder, such as
				// "..\x.xpi".
				if (!IsInsideFolder(tempFolder, fileDownloaded.FullName))
				{
					return false;
				}

				// Called without reporting; its result is not used, and success is judged by the
				// file existing afterwards. A non-timeout WebException it rethrows ends in the
				// empty catch below.
				Download(downloadUrl, fileDownloaded.FullName, false);

				if (!fileDownloaded.Exists)
				{
					return false;
				}

				System.IO.DirectoryInfo destinationFolderInSYMENU = new System.IO.DirectoryInfo(System.IO.Path.Combine(destinationFolder, downloadTo));

				// A rooted downloadTo makes Path.Combine return it unchanged, so it passes only if
				// it still lies under destinationFolder.
				if (!IsInsideFolder(destinationFolder, destinationFolderInSYMENU.FullName))
				{
					return false;
				}

				if (!destinationFolderInSYMENU.Exists)
				{
					destinationFolderInSYMENU.Create();
				}

				// The extension is searched as a substring of this list: ".7z" is found and
				// extracted into the target with 7z, while ".xpi" is not and is copied,
				// overwriting a same-named file.
				if (".zip .7z .rar".IndexOf(fileDownloaded.Extension, StringComparison.InvariantCultureIgnoreCase) > -1)
				{
					Unpacking(fileDownloaded.FullName, destinationFolderInSYMENU.FullName);
				}
				else
				{
					System.IO.File.Copy(fileDownloaded.FullName, System.IO.Path.Combine(destinationFolderInSYMENU.FullName, fileDownloaded.Name), true);
				}
			}
			catch
			{
			}

			return true;
		}

		/// <summary>
		/// Resolves ".." and trims trailing separators, then compares ignoring case. With base
		/// "C:\T\Foo": "C:\T\Foo\a.xpi" is inside, "C:\T\FooBar\a.xpi" is not, and
		/// "C:\T\Foo\..\a.xpi" resolves to "C:\T\a.xpi" and is not.
		/// </summary>
		private static bool IsInsideFolder(string baseFolder, string path)
		{
			string fullBase = Path.GetFullPath(baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string fullPath = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

			return string.Equals(fullPath, fullBase, StringComparison.OrdinalIgnoreCase)
				|| fullPath.StartsWith(fullBase + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Streams the response to the file in 1 KB chunks. With report true it posts connecting,
		/// then percentages, then 100. It checks cancellation after the response, after each chunk
		/// and after closing the file, returning false with status stopped (unreported). Non-200
		/// status, timeouts and other exceptions return false; WebExceptions other than timeouts
		/// propagate.
		/// </summary>
		private static bool Download(string downloadUrl, string destinationFileToCreate, bool report)
		{
			bool wasOK = true;

			try
			{
				if (report)
				{
					_InstallationStatus.Status = InstallationStatusEnum.connecting;
					_Worker.ReportProgress(0, _InstallationStatus);
				}

				// No cookie container is passed, so the request uses the Wget user agent.
				HttpWebRequest httpWebRequest = CreateWebRequest(downloadUrl, null);

				var response = (HttpWebResponse)httpWebRequest.GetResponse();

				if (report)
				{
					if (_Worker.CancellationPending)
					{
						_InstallationStatus.Status = InstallationStatusEnum.stopped;

						return false;
					}

					_Worker.ReportProgress(0, _InstallationStatus);
				}

				// GetResponse throws WebException for error status codes, so this else only sees
				// other responses that did not throw.
				if (response.StatusCode == HttpStatusCode.OK)
				{
					// Set even when report is false, so a background extra download also changes
					// the shared status object.
					_InstallationStatus.Status = InstallationStatusEnum.downloading;

					long totalBytes = response.ContentLength;
					int pctToReportForEachReaded = Convert.ToInt32(totalBytes / 100);

					using (Stream responseStream = response.GetResponseStream())
					{
						using (Stream fileStream = File.Create(destinationFileToCreate))
						{
							var buffer = new byte[1024];
							int bytesRead;
							int totalRead = 0;

							int currentPctReported = 0;

							do
							{
								bytesRead = responseStream.Read(buffer, 0, buffer.Length);
								fileStream.Write(buffer, 0, bytesRead);
								totalRead += bytesRead;

								// Example: ContentLength 250000 gives 2500 bytes per percent, so
								// after 125000 bytes this is 50. When the length is unknown,
								// ContentLength is -1, -1/100 is 0, and the percentage stays 0.
								currentPctReported = pctToReportForEachReaded > 0 ? Convert.ToInt32(totalRead / pctToReportForEachReaded) : 0;

								if (currentPctReported > 100)
								{
									currentPctReported = 100;
								}

								// For the example above the message reads "122/244 Kb", since both
								// values are divided by 1024 as integers.
								string message =
									string.Format(
										"{0}/{1} Kb",
										Convert.ToInt32(totalRead / 1024),
										Convert.ToInt32(totalBytes / 1024));

								if (report)
								{
									_InstallationStatus.Message = message;

									if (_Worker.CancellationPending)
									{
										// The partial file is closed by the using blocks and stays
										// on disk.
										response.Close();
										httpWebRequest.Abort();

										_InstallationStatus.Status = InstallationStatusEnum.stopped;

										return false;
									}

									_Worker.ReportProgress(currentPctReported, _InstallationStatus);
								}
							}
							while (bytesRead > 0);

							fileStream.Flush();
							fileStream.Close();

							if (report)
							{
								if (_Worker.CancellationPending)
								{
									_InstallationStatus.Status = InstallationStatusEnum.stopped;

									return false;
								}

								_InstallationStatus.Message = string.Empty;
								_Worker.ReportProgress(100, _InstallationStatus);
							}
						}
					}
				}
				else
				{
					wasOK = false;

					if (report)
					{
						_InstallationStatus.Status = InstallationStatusEnum.error;
						_Worker.ReportProgress(0, _InstallationStatus);
					}
				}
			}
			catch (WebException ex)
			{
				// HttpWebRequest.Timeout limits waiting for the response; a timeout sets status
				// timeout and returns false, and any other WebException goes to the caller.
				if (ex.Status == WebExceptionStatus.Timeout)
				{
					wasOK = false;

					if (report)
					{
						_InstallationStatus.Status = InstallationStatusEnum.timeout;
						_Worker.ReportProgress(0, _InstallationStatus);
					}
				}
				else
				{
					throw;
				}
			}
			catch (Exception)
			{
				wasOK = false;

				if (report)
				{
					_InstallationStatus.Status = InstallationStatusEnum.error;
					_Worker.ReportProgress(0, _InstallationStatus);
				}
			}

			return wasOK;
		}

		/// <summary>
		/// The only call here passes null, so the cookie branch and its browser user agent are not
		/// reached.
		/// </summary>
		private static HttpWebRequest CreateWebRequest(string downloadUrl, CookieContainer cookieContainer)
		{
			HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(downloadUrl);

			httpWebRequest.Proxy = SyMenuServicesHelper.GetProxy(downloadUrl);

			httpWebRequest.UserAgent = "Wget/1.13.4";
			httpWebRequest.Timeout = timeoutMilliseconds;

			if (cookieContainer != null)
			{
				httpWebRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:31.0) Gecko/20100101 Firefox/31.0";
				httpWebRequest.CookieContainer = cookieContainer;
			}

			return httpWebRequest;
		}
	}
}

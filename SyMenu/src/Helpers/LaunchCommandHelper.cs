/*
 * Turns a menu item and a chosen action into a started process, an opened folder, a file property
 * sheet or a mail page in the browser. The public LaunchCommand overloads route by action:
 * open-folder and properties requests are handled directly, run-as-alternative first collects
 * credentials in a dialog, and every other request goes to _LaunchCommand for SyBaseEntity items
 * or to a smaller private overload for WinBaseEntity items. _LaunchCommand dispatches on the
 * item's class name and builds a ProcessStartInfo from resolved arguments, working directory,
 * credentials, elevation and environment variables. It then hands the ProcessStartInfo to a direct
 * launcher, which retries through cmd.exe after a Win32 start error that is not a cancelled
 * prompt, or to a cmd.exe wrapper. Only _LaunchCommand raises OnNotificationEvent and records the
 * run afterwards. The static state shared by all calls is that event and the argument-splitting
 * regex.
 */
using Microsoft.Win32.SafeHandles;
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using SyMenu.Libraries.Windows.Impersonation;
using SyMenu.Services;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Principal;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace SyMenu.Helpers {
	public static class LaunchCommandHelper {

		/// <summary>
		/// Raised with a null sender and empty EventArgs, once before and once after the work
		/// inside _LaunchCommand.
		/// </summary>
		public delegate void NotificationEvent(object sender, EventArgs a);
		public static event NotificationEvent OnNotificationEvent;

		/// <summary>
		/// Matches a single space that has an even number of double quotes both before and after
		/// it, so splitting keeps quoted groups whole: -a "b c" d yields -a, "b c" and d. Runs of
		/// spaces produce empty entries, which the caller removes.
		/// </summary>
		internal static readonly Regex SpacesOutsideQuotes = new Regex(@"(?<=^[^""]*(?:""[^""]*""[^""]*)*) (?=(?:[^""]*""[^""]*"")*[^""]*$)");

		public static void LaunchCommand(SyBaseEntity currentEntity, EnumSyItemAction currentActiveAction) {
			if (currentEntity is SyContainer) {
				return;
			}

			// OpenFolder on a SyFolder or SyLink does not match here and falls through to an
			// ordinary launch below.
			if (currentActiveAction == EnumSyItemAction.OpenFolder && (currentEntity is SyProgramCmd || currentEntity is SyDocument)) {
				OpenFolder(currentEntity as SyBasePathEntity);
				return;
			}

			if (currentActiveAction == EnumSyItemAction.Properties
				&& (currentEntity is SyProgramCmd || currentEntity is SyFolder || currentEntity is SyDocument)
				) {
				ShowsPropertyDialog(currentEntity as SyBasePathEntity);
				return;
			}

			if (currentActiveAction == EnumSyItemAction.RunAsAlternative && currentEntity is SyBaseCmd) {
				var domain = string.Empty;
				var username = string.Empty;
				var password = string.Empty;

				SyBaseCmd oSyBaseCmd = currentEntity as SyBaseCmd;

				// The dialog starts with the values stored on the command, and the values it
				// returns are written back to the command, so it holds them for the next time the
				// dialog opens.
				using (FormCredential formCredential = new(oSyBaseCmd.Domain, oSyBaseCmd.UserName, oSyBaseCmd.Password)) {
					formCredential.ShowDialog();
					domain = oSyBaseCmd.Domain = formCredential.Domain;
					username = oSyBaseCmd.UserName = formCredential.Username;
					password = oSyBaseCmd.Password = formCredential.Password;
				}

				// A null username ends the request without launching, while an empty one is
				// reported as an error.
				if (username == null) {
					return;
				}
				
				if (username.Length == 0) {
					throw new Exception(LangHelper.FormCredential_msg_RunAsWithoutCredentials);
				}

				LaunchCommand(currentEntity, domain, username, password);
				return;
			}

			// Any action not handled above ends here as an ordinary launch, elevated only for
			// RunAsAdmin.
			var elevated = currentActiveAction == EnumSyItemAction.RunAsAdmin;
			LaunchCommand(currentEntity, elevated);
		}

		public static void LaunchCommand(WinBaseEntity currentEntity, EnumSyItemAction currentActiveAction) {
			if (currentActiveAction == EnumSyItemAction.OpenFolder) {
				OpenFolder(currentEntity);
				return;
			}

			if (currentActiveAction == EnumSyItemAction.Properties) {
				ShowsPropertyDialog(currentEntity);
				return;
			}

			if (currentActiveAction == EnumSyItemAction.RunAsAlternative) {
				var domain = string.Empty;
				var username = string.Empty;
				var password = string.Empty;

				using (FormCredential formCredential = new(currentEntity.Domain, currentEntity.UserName, currentEntity.Password)) {
					formCredential.ShowDialog();
					// Same write-back as for SyBaseCmd items: the entity keeps the last entered
					// domain, user and password.
					domain = currentEntity.Domain = formCredential.Domain;
					username = currentEntity.UserName = formCredential.Username;
					password = currentEntity.Password = formCredential.Password;
				}

				if (username == null) {
					return;
				}

				if (username.Length == 0) {
					throw new Exception(LangHelper.FormCredential_msg_RunAsWithoutCredentials);
				}

				LaunchCommand(currentEntity, domain, username, password, false);
				return;
			}

			var elevated = currentActiveAction == EnumSyItemAction.RunAsAdmin;
			LaunchCommand(currentEntity, elevated);
		}

		/// <summary>
		/// Starts the entry assembly again through the shell with the runas verb, which asks for
		/// elevation. Because it goes through LaunchProcessThroughStartInfo, a cancelled prompt is
		/// ignored and other Win32 errors are retried through cmd.exe.
		/// </summary>
		public static void ReRunSyMenuForElevation() {
			string processPath = System.Reflection.Assembly.GetEntryAssembly().Location;
			ProcessStartInfo processStart = new(processPath) {
				FileName = processPath,
				Verb = "runas",
				UseShellExecute = true,
				WorkingDirectory = Path.GetDirectoryName(processPath),
				ErrorDialog = true
			};

			LaunchProcessThroughStartInfo(processStart);
		}

		/// <summary>
		/// Opens one given file with a program: fullPathTargetFile replaces each %1 in the
		/// arguments or, without %1, becomes the only argument.
		/// </summary>
		public static void LaunchCommand(SyProgramCmd bi, string fullPathTargetFile) {
			_LaunchCommand(bi, fullPathTargetFile, null, null, null, false);
		}

		private static void LaunchCommand(SyBaseEntity bi, bool elevated) {
			_LaunchCommand(bi, null, null, null, null, elevated);
		}

		// Run As Alternative User
		private static void LaunchCommand(SyBaseEntity bi, string domain, string userName, string password) {
			// The credentials are checked with a real logon before anything starts, so bad
			// credentials raise the UserUnknown message instead of a failed process start.
			VerifyAlternativeUserCredential(domain, userName, password);
			_LaunchCommand(bi, null, domain, userName, password, false);
		}

		private static void LaunchCommand(WinBaseEntity bi, bool elevated) {
			LaunchCommand(bi, null, null, null, elevated);
		}

		/// <summary>
		/// Folders go to the plugin or shell opener. Files are first offered to
		/// ExtensionManagerService, and only when it does not handle them is a ProcessStartInfo
		/// built, with the file's own directory as working directory.
		/// </summary>
		private static void LaunchCommand(WinBaseEntity bi, string domain, string userName, string password, bool elevated) {
			var pathFolderOrFile = bi.Path;

			if (bi.IsFolder) {
				LaunchProcessThroughWindows(pathFolderOrFile, true, -1);
			} else {
				var hasBeenManaged = ExtensionManagerService.ManageDocumentOpenedFromSyMenu(pathFolderOrFile);
				if (!hasBeenManaged) {
					ProcessStartInfo processStart = new(pathFolderOrFile) {
						Arguments = bi.Param,
						WorkingDirectory = new FileInfo(pathFolderOrFile).Directory.FullName
					};

					if (!string.IsNullOrEmpty(userName) && password != null) {
						VerifyAlternativeUserCredential(domain, userName, password);
						processStart.Domain = domain;
						processStart.UserName = userName;
						processStart.Password = ConvertPassword(password);
						processStart.Verb = "runas";
					}

					// Set after the credential block, so an elevated request always ends with
					// runas and shell execution.
					if (elevated) {
						processStart.Verb = "runas";
						processStart.UseShellExecute = true;
					}

					LaunchProcessThroughStartInfo(processStart);
				}
			}
		}

		/// <summary>
		/// A SyFolder goes through the full _LaunchCommand path, so it is counted and logged like a
		/// launch. The file argument is only read for program commands, so it has no effect here.
		/// </summary>
		private static void OpenFolder(SyBasePathEntity bi) {
			if (bi is SyFolder) {
				_LaunchCommand(bi, bi.PathReal, null, null, null, false);
				return;
			}

			// For programs and documents, the directory containing the file is opened, after
			// checking that it exists.
			if (bi is SyProgramCmd || bi is SyDocument) {
				var oFile = new FileInfo(bi.PathReal);
				if (!oFile.Directory.Exists) {
					throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FolderDoesntExists, oFile.Directory.FullName));
				}

				LaunchProcessThroughWindows(oFile.Directory.FullName, true, -1);
			}
		}

		private static void OpenFolder(WinBaseEntity bi) {
			var pathFolderOrFile = bi.Path;

			var oFile = new FileInfo(pathFolderOrFile);
			if (!oFile.Directory.Exists) {
				throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FolderDoesntExists, oFile.Directory.FullName));
			}

			LaunchProcessThroughWindows(oFile.Directory.FullName, true, -1);
		}

		/// <summary>
		/// Entity types other than folder, program and document return without showing anything.
		/// </summary>
		private static void ShowsPropertyDialog(SyBasePathEntity bi) {
			if (bi is not SyFolder && bi is not SyProgramCmd && bi is not SyDocument) {
				return;
			}

			try {
				WindowsAPIHelper.ShowFileProperties(bi.PathReal);
			} catch {
				if (bi is SyFolder) {
					throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FolderDoesntExists, bi.PathReal));
				}

				if (bi is SyProgramCmd || bi is SyDocument) {
					throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FileDoesntExists, bi.PathReal));
				}
			}
		}

		private static void ShowsPropertyDialog(WinBaseEntity bi) {
			try {
				WindowsAPIHelper.ShowFileProperties(bi.Path);
			} catch {
				throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FileDoesntExists, bi.Path));
			}
		}

		/// <summary>
		/// Central launcher for SyBaseEntity items. The path and window style come only from
		/// SyBasePathEntity; other types keep an empty path and style 0. An exception thrown inside
		/// the switch, or the early return for a suppressed single-instance match, skips the
		/// closing notification and all the bookkeeping after the switch.
		/// </summary>
		private static void _LaunchCommand(SyBaseEntity bi, string fullPathFile, string domain, string userName, string password, bool elevated) {
			if (OnNotificationEvent != null) {
				OnNotificationEvent(null, new EventArgs());
			}

			// Retrieve the path of the executable or cmd
			var pathFolderOrFile = string.Empty;
			var windowStyle = 0;

			if (bi is SyBasePathEntity) {
				pathFolderOrFile = (bi as SyBasePathEntity).PathReal;
				windowStyle = (bi as SyBasePathEntity).WindowStyle;
			}

			// Dispatch uses the className string. A class name matching no case launches nothing
			// but still runs the bookkeeping below.
			switch(bi.className) {
				case "SyLink":
					var oLink = (bi as SyLink);
					if (!oLink.VerifyUrl()) {
						throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_LinkIncorrect, bi.Name));
					}

					LaunchProcessThroughWindows(oLink.Url, false, windowStyle);
					break;

				case "SyFolder":
					// Paths starting with \\ (UNC shares such as \\server\share) skip the
					// existence check and are passed straight to the opener.
					if (!pathFolderOrFile.StartsWith("\\\\") && !Directory.Exists(pathFolderOrFile)) {
						throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FolderDoesntExists, pathFolderOrFile));
					}
					LaunchProcessThroughWindows(pathFolderOrFile, true, windowStyle);
					break;
					
				case "SyDocument":
					// For documents, verify the file existence since software can be uninstalled or removed
					if (!File.Exists(pathFolderOrFile)) {
						throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FileDoesntExists, pathFolderOrFile));
					}

					var hasBeenManaged = ExtensionManagerService.ManageDocumentOpenedFromSyMenu(pathFolderOrFile);
					if (!hasBeenManaged) {
						LaunchProcessThroughWindows(pathFolderOrFile, false, windowStyle);
					}
					break;

				// Launch a program or a command
				case "SyWinCmd":
				case "SyProgramCmd":
					var oCommand = (SyBaseCmd)bi;

					// For commands (software other than DOCUMENT or WEB), check now the file, don't verify in LaunchProcess(), for DOCUMENT and WEB, too much running time
					if (!oCommand.VerifyCmd()) {
						throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_FileDoesntExists, oCommand.PathReal));
					}

					if (oCommand is SyProgramCmd) {
						// if one instance only, verify is the program is already running
						var oProgramCmd = (SyProgramCmd)oCommand;
						if (oProgramCmd.OneInstanceOnly) {
							// Any running process whose name matches CommandFileName() counts,
							// whoever started it.
							if (Process.GetProcessesByName(oProgramCmd.CommandFileName()).Length > 0) {
								if (!oProgramCmd.OneInstanceOnlySuppressNotification) {
									throw new Exception(string.Format(LangHelper.LaunchCommandHelper_msg_OnlyOneInstance, oProgramCmd.Name.Length != 0 ? oProgramCmd.Name : oProgramCmd.CommandFileName()));
								} else {
									return;
								}
							}
						}
					}

					// Arguments
					var paramAndEnvVariablesBase = oCommand.Param;
					if (!string.IsNullOrEmpty(oCommand.Param)) {
						var workingDirectory = string.Empty;

						if (oCommand.IsAdvancedParametersEnabled
							&& !string.IsNullOrEmpty(oCommand.WorkingDirFolder)) {
							// For argument resolution, the advanced working folder is resolved
							// against the SyMenu base, and the command's PathReal is used when
							// that yields nothing.
							workingDirectory = ConfigurationHelper.RelativePathResolveSyMenuBase(oCommand.WorkingDirFolder);
						}
						
						if (string.IsNullOrEmpty(workingDirectory)) {
							workingDirectory = oCommand.PathReal;
						}
						
						var arrParam = SpacesOutsideQuotes.Split(oCommand.Param);

						// Remove the empty params
						arrParam = arrParam.Where(x => !string.IsNullOrEmpty(x)).ToArray();

						if (arrParam.Length > 0) {
							// If one token fails to resolve, the tokens joined so far are kept and
							// the remaining ones are dropped.
							try {
								paramAndEnvVariablesBase = string.Empty;
								for(var i = 0; i < arrParam.Length; i++) {
									paramAndEnvVariablesBase = paramAndEnvVariablesBase + " " + ConfigurationHelper.RelativePathResolveCustomBase(arrParam[i], workingDirectory);
								}
							} catch { }
						}
					}
					
					// The item's own RunAsAdmin setting forces elevation even when the action did
					// not ask for it.
					if (!elevated && oCommand.RunAsAdmin) {
						elevated = true;
					}
					var processStart = new ProcessStartInfo(pathFolderOrFile, paramAndEnvVariablesBase) {
						UseShellExecute = true,
					};
					
					// The comparison is case-sensitive, so a name ending in .EXE also takes this
					// branch.
					if (!processStart.FileName.EndsWith(".exe")) {
						// Note: this can be an app link
						processStart.UseShellExecute = false;
					}

					// Domain, Username and Password
					if (!string.IsNullOrEmpty(userName) && password != null) {
						processStart.Domain = domain;
						processStart.UserName = userName;
						processStart.Password = ConvertPassword(password);
						processStart.Verb = "runas";
						processStart.UseShellExecute = false;
					}

					// Elevated (Run as Admin)
					if (elevated) {
						processStart.Verb = "runas";
						processStart.UseShellExecute = true;
					}

					// Working Directory (without the previous advanced parameters work for the WorkingDirectory)
					if (pathFolderOrFile.Length > 0) {
						// The default working directory is the executable's folder; an advanced
						// working folder set below replaces it.
						processStart.WorkingDirectory = FilesFoldersHelper.GetFolderFromFile(pathFolderOrFile);
					}

					if (oCommand.IsAdvancedParametersEnabled) {
						var workingDirectory = oCommand.WorkingDirFolder;
						if (!string.IsNullOrEmpty(workingDirectory)
							&& workingDirectory.Trim().Length > 0
							&& pathFolderOrFile.Length > 0) {
							var workingDirectoryBase = workingDirectory;
							// Expansion only uses variables in processStart.EnvironmentVariables.
							// A changed string shows that at least one variable was substituted.
							workingDirectory = ExpandStartInfoEnvironmentVariables(processStart, workingDirectory);
							if (workingDirectory != workingDirectoryBase) {
								// There are references to environment variables
								processStart.UseShellExecute = false;
							}
							// The advanced working folder is resolved relative to the executable
							// path, after expansion.
							processStart.WorkingDirectory = ConfigurationHelper.RelativePathResolveCustomBase(workingDirectory, pathFolderOrFile);
						}

						// Runs after the working directory is final, because each value is
						// resolved against processStart.WorkingDirectory. These shell-execute
						// switches come after the elevation step, so they win over it.
						if (SplitAndAddEnvironmentVariable(processStart, oCommand.EnvironmentVariables)) {
							// New environment variables
							processStart.UseShellExecute = false;
						}
					}

					// Special case : Open multiple files
					if (fullPathFile != null) {
						// Every %1 is replaced by the quoted file. Example: arguments " -open %1"
						// and C:\a b.txt give " -open "C:\a b.txt"". Without %1, the earlier
						// arguments are discarded.
						if (!string.IsNullOrEmpty(processStart.Arguments) && processStart.Arguments.IndexOf("%1") != -1) {
							processStart.Arguments = processStart.Arguments.Replace("%1", "\"" + fullPathFile + "\"");
						} else {
							processStart.Arguments = "\"" + fullPathFile + "\"";
						}
					}

					// Windows Style
					if (windowStyle > 0) {
						// A style of 2 means minimized and any other positive value means
						// maximized; 0 or less leaves the default.
						processStart.WindowStyle = (windowStyle == 2) ? ProcessWindowStyle.Minimized : ProcessWindowStyle.Maximized;
					}
					
					// Output commands run inside cmd.exe /K, so the console stays open after the
					// program ends.
					if (oCommand.CommandOutput || oCommand is SyWinCmd) {
						// CommandOutput forced to true for SyWinCmd
						LaunchProcessInWindowsShellThroughStartInfo(true, processStart);
					} else {
						LaunchProcessThroughStartInfo(processStart);
					}

					break;
			}

			// Raise the notification of an item has been executed
			if (OnNotificationEvent != null) {
				OnNotificationEvent(null, new EventArgs());
			}

			// Recent list, execution counter and plugin notification run only after a launch path
			// that completed without throwing.
			SyItemRecentService.AddFileToRecent(bi);
			SyItemExecutionCounterService.AddExecutionIteration(bi.Guid);
			PluginHelper.OnSyItemLaunched(bi.Guid, bi.Name);

			// An activity-log failure is written to the file log and does not undo or fail the
			// launch.
			try {
				SQLiteLogActivitiesHelper.AddItemLaunch(bi);
			} catch (Exception ex) {
				FileLogHelper.WriteError("Error in SQLiteLogActivitiesHelper", ex);
			}
		}

		/// <summary>
		/// Wraps the command in cmd.exe, copying only the working directory, the redirect flags
		/// and, when visible, the shell and no-window flags. Verb, credentials, environment
		/// variables and window style are not carried over. When hidden, cmd.exe runs without a
		/// shell window and with /C.
		/// </summary>
		private static void LaunchProcessInWindowsShellThroughStartInfo(bool cmdVisible, ProcessStartInfo startInfo) {
			try {
				ProcessStartInfo processStart = new() {
					WorkingDirectory = startInfo.WorkingDirectory,
					FileName = "cmd.exe",
					UseShellExecute = cmdVisible ? startInfo.UseShellExecute : false,
					CreateNoWindow = cmdVisible ? startInfo.CreateNoWindow : true,
					RedirectStandardOutput = startInfo.RedirectStandardOutput,
					RedirectStandardError = startInfo.RedirectStandardError,
					Arguments = GetArgumentsForCmdStartInfo(cmdVisible, startInfo.FileName, startInfo.Arguments)
				};

				using var process = new Process();
				process.StartInfo = processStart;
				process.Start();
			} catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// After a successful start, a fixed 500 ms pause gives the new process time to create its
		/// window before it is brought to the front. Errors while bringing it forward are ignored.
		/// Start returns false when no new process was created, and then nothing is brought
		/// forward.
		/// </summary>
		private static void LaunchProcessThroughStartInfo(ProcessStartInfo startInfo) {
			try {
				using var oProcess = new Process();
				oProcess.StartInfo = startInfo;
				oProcess.EnableRaisingEvents = false;
				bool IsAProcessStarted = oProcess.Start();
				if (IsAProcessStarted) {
					Thread.Sleep(500);
					try {
						WindowsAPIHelper.ForceForegroundWindow(oProcess.MainWindowHandle, false);
					} catch { }
				}
			} catch (Win32Exception ex) {
				// If the direct start fails with a Win32 error, the command is retried through a
				// hidden cmd.exe /C, unless the user cancelled the prompt (ERROR_CANCELLED).
				if (ex.NativeErrorCode != 1223) {
					// The retry passes through the cmd.exe wrapper with cmdVisible false, so only
					// the fields that wrapper copies are kept.
					LaunchProcessInWindowsShellThroughStartInfo(false, startInfo);
				}
			} catch (Exception ex) {
				throw ex;
			}
		}

		/// <summary>
		/// Folders are offered to plugins first, and a true result means a plugin opened them.
		/// Everything else is shell-executed, so URLs, folders and documents open with their
		/// associated handler. Callers pass -1 when no window style applies.
		/// </summary>
		private static void LaunchProcessThroughWindows(string fullPath, bool isFolder, int windowStyle) {
			if (isFolder) {
				if (PluginHelper.OpenFolder(fullPath)) {
					return;
				}
			}

			ProcessStartInfo processStart = new(fullPath) {
				UseShellExecute = true
			};
			if (windowStyle > 0) {
				processStart.WindowStyle = (windowStyle == 2) ? ProcessWindowStyle.Minimized : ProcessWindowStyle.Maximized;
			}

			Process.Start(processStart);
		}

		public static void LaunchEmailClient(string emailAddress, string subject) {
			// Clean the email address if necessary.
			if (emailAddress.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)) {
				emailAddress = emailAddress.Substring(7);
			}

			// Construct the mailto link
			string mailtoUrl = $"mailto:{emailAddress}";

			// Add the subject if it is provided
			if (!string.IsNullOrEmpty(subject)) {
				mailtoUrl += $"?subject={Uri.EscapeDataString(subject)}";
			}

			// Generates the HTML content for the temporary file.
			string htmlContent = $@"
				<!DOCTYPE html>
				<html>
				<head>
						<meta charset='utf-8'>
						<title>{LangHelper.SyMenu_SendMail}</title>
						<style>
								body {{ font-family: 'Segoe UI', Roboto, sans-serif; padding: 30px; text-align: center; background-color: #f9f9f9; color: #333; }}
								.card {{ background: white; padding: 30px; border-radius: 8px; box-shadow: 0 4px 6px rgba(0,0,0,0.1); display: inline-block; max-width: 450px; text-align: left; }}
								h3 {{ margin-top: 0; color: #111; }}
								a.btn {{ display: flex; align-items: center; justify-content: center; background: #0078d4; color: white; padding: 10px; text-decoration: none; border-radius: 6px; margin: 15px auto; width:100px; text-align: center; }}
								a.btn:hover {{ background: #005a9e; }}
								.fallback {{ font-size: 14px; color: #666; margin-top: 20px; border-top: 1px solid #eee; padding-top: 15px; }}
								code {{ background: #eee; padding: 4px 8px; border-radius: 4px; font-family: monospace; font-size: 15px; display: block; margin-top: 5px; word-break: break-all; user-select: all;}}
						</style>
					</head>
					<body>
						<div class='card'>
							<h3>{LangHelper.SyMenu_SendMail}</h3>
							<p>{LangHelper.SyMenu_SendMailButton}:</p>
							<a class='btn' href='{mailtoUrl}' title='{LangHelper.SyMenu_SendMail}' aria-label='{LangHelper.SyMenu_SendMail}'>
								<svg xmlns=""http://www.w3.org/2000/svg"" width=""25"" height=""25"" viewBox=""0 0 24 24"" fill=""none"" stroke=""currentColor"" stroke-width=""2"" stroke-linecap=""round"" stroke-linejoin=""round"">
									<rect width=""20"" height=""16"" x=""2"" y=""4"" rx=""2""/>
									<path d=""m22 7-8.97 5.7a1.94 1.94 0 0 1-2.06 0L2 7""/>
								</svg>
							</a>
        
							<div class='fallback'>
								<p>{LangHelper.SyMenu_SendMailButtonNotWorking}:</p>
								<code>{emailAddress}</code>
							</div>
						</div>
					</body>
				</html>";

			try {
				// Write the HTML content to a temporary file
				string tempFilePath = Path.GetTempPath();
				// The "N" GUID format is 32 hex digits without hyphens, which gives each page a
				// distinct file name in the temp folder.
				string tempFile = Path.Combine(tempFilePath, $"mailto_{Guid.NewGuid().ToString("N")}.html");
				File.WriteAllText(tempFile, htmlContent, System.Text.Encoding.UTF8);

				// Use a helper class to open the file in the default browser.
				ProcessHelper.ProcessStartCore(tempFile);
			} catch (Exception) {
				// Fallback en cas d'échec : copie du mail + message
				Clipboard.SetText(emailAddress);
				MessageBox.Show(LangHelper.SyMenu_SendMailButtonError);
			}
		}

		// cmdVisible defines cmd or CMD
		private static string GetArgumentsForCmdStartInfo(bool cmdVisible, string fileName, string arguments) {
			// /K keeps the cmd.exe window open after the command finishes, while /C closes it.
			var arg = cmdVisible ? "/K " : "/C ";
			var valueCmd = arg + fileName + " " + arguments;
			try {
				// An existing file is wrapped in doubled quotes, so C:\p q\x.exe with -a becomes
				// /C ""C:\p q\x.exe"" -a. If the existence check throws, the unquoted form is
				// kept.
				if (System.IO.File.Exists(fileName)) {
					// Add quotes in command string
					valueCmd = arg + "\"\"" + fileName + "\"\" " + arguments;
				}
			} catch { }

			// Every semicolon in the path or the arguments becomes a line break in the cmd.exe
			// arguments.
			valueCmd = valueCmd.Replace(";", Environment.NewLine);
			return valueCmd;
		}

		/// <summary>
		/// A null password stays null and an empty one gives an empty SecureString; otherwise the
		/// characters are copied one by one.
		/// </summary>
		private static SecureString ConvertPassword(string password) {
			// Convert strings object to SecureString and iterative each chars
			SecureString SecurePassword = null;
			if (password != null) {
				SecurePassword = new SecureString();
				foreach (char c in password) {
					SecurePassword.AppendChar(c);
				}
			}

			return SecurePassword;
		}

		/// <summary>
		/// Checks the credentials by an interactive logon followed by an empty impersonated action.
		/// Any failure, whether a wrong password, an unknown user or a refused logon, becomes the
		/// UserUnknown message. The token handle is disposed when the using block ends.
		/// </summary>
		private static void VerifyAlternativeUserCredential(string domainName, string userName, string password) {
			// Avoid login catch and exception when running as admin with runas /user:username
			try {
				var userCredentials = new UserCredentials(domainName, userName, password);
				using (SafeAccessTokenHandle safeAccessTokenHandle = userCredentials.LogonUser(LogonType.Interactive, LogonProvider.Default)) {
					WindowsIdentity.RunImpersonated(safeAccessTokenHandle, () => {
						// Nothing to do, just verify if credential are correct
					});
				}
			} catch {
				throw new Exception(LangHelper.LaunchCommandHelper_msg_UserUnknown);
			}
		}

		/// <summary>
		/// Reads one NAME=VALUE per line, split on CRLF or LF. Empty lines, lines starting with #
		/// and lines without = are skipped. The split is at the first =, so " X = C:\a=b " gives X
		/// and C:\a=b. Lines are applied in order, so A=C:\x followed by B=%A%\bin sets B to
		/// C:\x\bin before any relative-path resolution. Returns true if at least one variable was
		/// added.
		/// </summary>
		private static bool SplitAndAddEnvironmentVariable(ProcessStartInfo startInfo, string environmentVariableCollection) {
			// Split is done by yourself to keep environmentVariableCollection (instead startInfo.EnvironmentVariables) in SyMenu and share to export it
			var returnValue = false;

			if (string.IsNullOrEmpty(environmentVariableCollection)) {
				return returnValue;
			}

			var arrEnvVariable = environmentVariableCollection.Split(["\r\n", "\n"], StringSplitOptions.RemoveEmptyEntries);
			foreach (var line in arrEnvVariable) {
				// The # test is on the untrimmed line, so a line starting with a space and then #
				// is still parsed.
				if (line.StartsWith("#")) {
					continue;
				}

				var indexOfEqual = line.IndexOf('=');
				if (indexOfEqual < 0) {
					continue;
				}

				var name = line.Substring(0, indexOfEqual).Trim();
				var value = line.Substring(indexOfEqual + 1).Trim();
				if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(value)) {
					continue;
				}

				if (AddEnvironmentVariable(startInfo, name, value)) {
					returnValue = true;
				}
			}

			return returnValue;
		}

		/// <summary>
		/// Each value is expanded against the variables already in startInfo and then resolved
		/// relative to startInfo.WorkingDirectory, which must therefore be set first. An existing
		/// variable of the same name, inherited or added earlier, is replaced.
		/// </summary>
		private static bool AddEnvironmentVariable(ProcessStartInfo startInfo, string environmentVariableName, string pathValue) {
			// Customize Environment Variables
			// Don't check the existence of the value, environment variable can be used in other ways
			if (string.IsNullOrEmpty(pathValue) || pathValue.Trim().Length == 0) {
				return false;
			}
			// Ex: JAVA_HOME =%JAVA_HOME_BIN%\jdk1.8\%DEV_OS%
			// Expand %xxx% variable
			pathValue = ExpandStartInfoEnvironmentVariables(startInfo, pathValue);

			pathValue = ConfigurationHelper.RelativePathResolveCustomBase(pathValue, startInfo.WorkingDirectory);

			if (startInfo.EnvironmentVariables.ContainsKey(environmentVariableName)) {
				startInfo.EnvironmentVariables.Remove(environmentVariableName);
			}

			// Note that it is possible to create an Environment variables that contains intself
			// and in this case, when this environment variable is not yet defined, its value refer to himself
			// that can explain those messages : http://serverfault.com/questions/313487/recursive-environment-variable-loop
			startInfo.EnvironmentVariables.Add(environmentVariableName, pathValue);
			return true;
		}

		/// <summary>
		/// Empty or blank input gives an empty string, and the result is always trimmed. Only
		/// %name% tokens made of letters, digits or underscores are looked up, and unknown names
		/// stay as written. The matches come from the text before any replacement, so values
		/// brought in are not expanded again: with X=C:\j, "%X%\%Y%" becomes "C:\j\%Y%" when Y is
		/// undefined.
		/// </summary>
		private static string ExpandStartInfoEnvironmentVariables(ProcessStartInfo startInfo, string value) {
			if (string.IsNullOrEmpty(value) || value.Trim().Length == 0) {
				return string.Empty;
			}

			// This replace method is needed because EnvironmentVariables of ProcessStartInfo doesn't update the Path variable used for execution
			if (value.Contains('%')) {
				var searchEnvVariableLookup = new Regex(@"(%\w+%)");
				var prefixes = searchEnvVariableLookup.Matches(value);
				foreach (var prefix in prefixes) {
					// Replace the % by an empty value
					var nameVariable = prefix.ToString().Replace("%", string.Empty);

					// Need Process or Env Variables there
					if (startInfo.EnvironmentVariables.ContainsKey(nameVariable)) {
						var newPrefix = startInfo.EnvironmentVariables[nameVariable];
						value = value.Replace(prefix.ToString(), newPrefix);
					}
				}
			}
			return value.Trim();
		}
	}
}

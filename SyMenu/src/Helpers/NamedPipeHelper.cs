using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using System;
using System.IO;
using System.IO.Pipes;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace SyMenu.Helpers {
	internal static class NamedPipeHelper {
		/// <summary>
		/// The pipe name includes the install folder, so only instances started from the same
		/// folder talk to each other. A pipe name may not hold '/', so such separators are written
		/// as '\'.
		/// </summary>
		private static String SyMenuNamedPipeServerName = @"SyMenu::" + AppDomain.CurrentDomain.BaseDirectory.Replace('/', '\\');

		public enum ServerCommandEnum {
			Stop = 0,
			Show = 1,
			Quit = 2
		}

		// Define delegate to call the menu show method from the pipe thread
		private delegate void ShowPopupDelegate(ShowMenuEventArgs e);

		internal static void StartNamedPipeServer(FormTaskBar syMenuInstance) {
			Task.Factory.StartNew(() => {
				var isRunning = true;

				// Create the security enterie to allow the show command when SyMenu runs as admin
				PipeSecurity pipeSecurity = new PipeSecurity();
				// Read/write access for everyone lets a non-elevated instance send commands to an
				// elevated one.
				pipeSecurity.AddAccessRule(new PipeAccessRule(new System.Security.Principal.SecurityIdentifier(System.Security.Principal.WellKnownSidType.WorldSid, null), PipeAccessRights.ReadWrite, System.Security.AccessControl.AccessControlType.Allow));

				// Where pipes take no access rules the constructor refuses them and (under Mono)
				// keeps the refused name taken, so a probe pipe tells first whether they can be given.
				try {
					new NamedPipeServerStream(SyMenuNamedPipeServerName + "::acl", PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, pipeSecurity).Dispose();
				} catch (PlatformNotSupportedException) {
					pipeSecurity = null;
				}

				// A single server instance handles one client at a time, one command per
				// connection (one line, so byte mode is enough).
				using (var pipeServer = new NamedPipeServerStream(SyMenuNamedPipeServerName, PipeDirection.InOut, 1, PipeTransmissionMode.Byte, PipeOptions.None, 0, 0, pipeSecurity)) {
					using (var reader = new StreamReader(pipeServer)) {
						while (isRunning) {
							pipeServer.WaitForConnection();
							var command = reader.ReadLine();
							if (command == "stop") {
								isRunning = false;
							}
							if (command == "quit") {
								isRunning = false;
								// Quit exits the whole process at once, without the disconnect
								// below.
								Environment.Exit(0);
							}
							if (command == "show") {
								try {
									var oEventArgs = new ShowMenuEventArgs(EnumShortcutType.Show);
									// The show request is marshalled to the UI thread with
									// BeginInvoke, so the pipe thread does not wait for the menu.
									syMenuInstance.BeginInvoke(new ShowPopupDelegate(syMenuInstance.ContextMainMenuShow), oEventArgs);
								} catch (Exception exception) {
									FileLogHelper.WriteError("Error in NamedPipeHelper.StartNamedPipeServer - Receiving the command 'show'", exception);
								}
							}

							if (pipeServer.IsConnected) {
								pipeServer.Disconnect();
							}
						}
					}
					pipeServer.Close();
				}
			});
		}

		internal static bool SendCommandToServer(ServerCommandEnum command) {
			// Checks the pipe listing first, so no connect is attempted when no server exists.
			// Where pipes cannot be listed, the connect below finds it out.
			bool namedPipeServerRuns;
			try {
				namedPipeServerRuns = Directory.GetFiles(@"\\.\pipe\").Contains(@"\\.\pipe\" + SyMenuNamedPipeServerName);
			} catch (IOException) {
				namedPipeServerRuns = true;
			}
			if (!namedPipeServerRuns) {
				return false;
			}

			var commandValue = string.Empty;
			switch (command) {
				case ServerCommandEnum.Show:
					commandValue = "show";
					break;
				case ServerCommandEnum.Stop:
					commandValue = "stop";
					break;
				case ServerCommandEnum.Quit:
					commandValue = "quit";
					break;
				default:
					break;
			}

			try {
				using (var pipeClient = new NamedPipeClientStream(".", SyMenuNamedPipeServerName, PipeDirection.Out, PipeOptions.None)) {
					if (!pipeClient.IsConnected) {
						// Waits at most one second. A timeout is logged and returns false.
						pipeClient.Connect(1000);
					}

					using (var writer = new StreamWriter(pipeClient)) {
						writer.WriteLine(commandValue);
						writer.Flush();
					}
					pipeClient.Close();
				}
			} catch (Exception error) {
				FileLogHelper.WriteError("Error in NamedPipeHelper.SendCommandToServer", error);
				return false;
			}

			return true;
		}
	}
}

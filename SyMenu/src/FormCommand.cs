/*
 * Runs a command line in a child process and shows its output in a read-only text box. Loading the
 * form and the repeat button both go through LaunchCmdAsync, which clears the output, disables
 * both buttons and starts a worker thread. The worker starts either cmd.exe, fed the text on
 * standard input, or the program split out of the text. It streams standard output into the box
 * line by line through Invoke, then appends standard error and sets the status label before
 * re-enabling the buttons on the UI thread. Closing the form kills the process and aborts the
 * thread, which are shared in the fields p and t. Domain, UserName and Password, when set, run the
 * command under another account.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Security;

using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;


namespace SyMenu
{
	public class FormCommand : SyForm
	{
		#region *** Fields ***

		private const string cmd = "cmd.exe";
		private delegate void dAppendText(string textToAppend);
		private delegate void dSetState();
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.Label lblExecutionState;
		private SyMenu.Controls.SyButton btnExit;
		private SyMenu.Controls.SyButton btnRepeat;
		private SyMenu.Controls.SyTextbox txtCmdOut;

		private string arguments = string.Empty;
		private bool IsWinCommand;
		private Process p;
		private Thread t;

		#endregion

		#region *** Main methods ***

		public FormCommand(string executingCommandAndArg, bool isWindowsShellCommand) : base(AppIconsFull.Command)
		{
			InitializeComponent();

			// Each ';' becomes a line break, so in shell mode every part reaches cmd.exe as its
			// own input line; "cd \;dir" becomes two commands.
			arguments = executingCommandAndArg.Replace(";", Environment.NewLine);
			IsWinCommand = isWindowsShellCommand;
			this.Text = isWindowsShellCommand ? String.Format("{0} {1}", cmd, arguments) : String.Format("{0}", arguments);
			// Buttons start enabled, because the first run only begins on Load.
			SetQuiteModeState();
			Translate();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}

		#endregion

		#region *** Events ***

		void FormCommand_Load(object sender, EventArgs e)
		{
			LaunchCmdAsync();
		}

		void FormCommand_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			AbortProcess();
		}

		private void btnRepeat_Click(object sender, EventArgs e)
		{
			LaunchCmdAsync();
		}

		private void btnExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region *** Methods ***

		private void LaunchCmdAsync()
		{
			lblExecutionState.Text = LangHelper.FormCommand_lblExecutionState_Wait;
			SetExecutionModeState();
			// Every run creates a fresh thread and overwrites t; LaunchCmd likewise replaces p, so
			// AbortProcess only reaches the latest run.
			t = new Thread(LaunchCmd);
			t.Start();
		}

		[Obsolete("Launch from LauncherCommandHelper")]
		private void LaunchCmd()
		{
			p = new Process();

			try
			{
				p.EnableRaisingEvents = true;

				// Shell mode starts cmd.exe and types the command into it. Otherwise the text, with
				// its ';' back, is split at its first space outside double quotes into the program
				// to start and its arguments.
				string[] program = LaunchCommandHelper.SpacesOutsideQuotes.Split(arguments.Replace(Environment.NewLine, ";").Trim(), 2);
				ProcessStartInfo processInfo = IsWinCommand ? new ProcessStartInfo(cmd) : new ProcessStartInfo(program[0].Trim('"'), program.Length > 1 ? program[1] : string.Empty);
				// Credentials are applied only when both UserName and Password are set, and Domain
				// may stay null.
				if (UserName != null && Password != null)
				{
					processInfo.UserName = UserName;
					processInfo.Password = Password;
					processInfo.Domain = Domain;
				}
				
				// Turning shell execution off is what .NET requires both for redirecting the
				// streams and for starting under UserName/Password.
				processInfo.UseShellExecute = false;
				processInfo.CreateNoWindow = true;
				processInfo.RedirectStandardInput = true;
				processInfo.RedirectStandardOutput = true;
				processInfo.RedirectStandardError = true;
				processInfo.WindowStyle = ProcessWindowStyle.Minimized;
				p.StartInfo = processInfo;
				p.Start();

				p.StandardInput.AutoFlush = true;
				if (IsWinCommand) p.StandardInput.WriteLine(arguments);
				// Closing standard input gives cmd.exe end-of-input, so it exits after the written
				// lines and standard output reaches EndOfStream; left open, the read loop below
				// would keep waiting.
				p.StandardInput.Close();

				string strLine = string.Empty;

				while (!p.StandardOutput.EndOfStream)
				{
					strLine = p.StandardOutput.ReadLine();

					// Invoke blocks the worker until the line is appended on the UI thread, and
					// the IsDisposed check skips output once the form is gone.
					if (!this.IsDisposed) txtCmdOut.Invoke(new dAppendText(AddTextOnTextbox), new object[] { strLine });
				}

				// Standard error is read only after standard output ends, so it is appended as one
				// block after all normal output.
				strLine = p.StandardError.ReadToEnd();

				if (!this.IsDisposed) txtCmdOut.Invoke(new dAppendText(AddTextOnTextbox), new object[] { strLine });

				lblExecutionState.Invoke(new dAppendText(WriteTextOnStatusLabel), new object[] { LangHelper.FormCommand_lblExecutionState_Completed });
				p.Close();
			}
			catch (Exception e) when (!(e is ThreadAbortException))
			{
				// A command that cannot start shows why on the status label.
				if (!this.IsDisposed) lblExecutionState.Invoke(new dAppendText(WriteTextOnStatusLabel), new object[] { e.Message });
			}

			// This runs after both a completed run and a caught failure, so the buttons come back
			// either way.
			this.Invoke(new dSetState(SetQuiteModeState));
		}

		private void AbortProcess()
		{
			try
			{
				// Kill throws when no process is running or it has already closed; the empty catch
				// ignores that, so the thread is still aborted.
				p.Kill();
				p.Close();
			}
			catch
			{
			}

			t.Abort();
		}

		private void AddTextOnTextbox(string textToWrite)
		{
			// Empty strings are dropped, so blank output lines and an empty error stream add
			// nothing.
			if ((textToWrite).Length > 0) txtCmdOut.AppendText(textToWrite + Environment.NewLine);
		}

		private void WriteTextOnStatusLabel(string textToWrite)
		{
			lblExecutionState.Text = textToWrite;
		}

		private void SetQuiteModeState()
		{
			#region *** On start ***

			// Puts the caret at the end of the output.
			txtCmdOut.Select(txtCmdOut.Text.Length, 0);
			btnRepeat.Enabled = btnExit.Enabled = true;

			#endregion
		}

		private void SetExecutionModeState()
		{
			#region *** On execution ***

			txtCmdOut.Clear();
			btnRepeat.Enabled = btnExit.Enabled = false;

			#endregion
		}

		public override void Translate()
		{
			base.Translate();
			btnRepeat.Text = LangHelper.FormCommand_btnRepeat;
			btnExit.Text = LangHelper.FormCommand_btnExit;
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCommand));
			this.lblExecutionState = new System.Windows.Forms.Label();
			this.btnExit = new SyMenu.Controls.SyButton();
			this.btnRepeat = new SyMenu.Controls.SyButton();
			this.txtCmdOut = new SyMenu.Controls.SyTextbox();
			this.SuspendLayout();
			// 
			// lblExecutionState
			// 
			this.lblExecutionState.AutoSize = true;
			this.lblExecutionState.Location = new System.Drawing.Point(-1, 6);
			this.lblExecutionState.Name = "lblExecutionState";
			this.lblExecutionState.Size = new System.Drawing.Size(89, 13);
			this.lblExecutionState.TabIndex = 8;
			this.lblExecutionState.Text = "lblExecutionState";
			this.lblExecutionState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnExit
			// 
			this.btnExit.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnExit.Location = new System.Drawing.Point(580, 323);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(90, 25);
			this.btnExit.TabIndex = 7;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnRepeat
			// 
			this.btnRepeat.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnRepeat.Location = new System.Drawing.Point(472, 323);
			this.btnRepeat.Name = "btnRepeat";
			this.btnRepeat.Size = new System.Drawing.Size(90, 25);
			this.btnRepeat.TabIndex = 6;
			this.btnRepeat.Text = "Repeat cmd";
			this.btnRepeat.Click += new System.EventHandler(this.btnRepeat_Click);
			// 
			// txtCmdOut
			// 
			this.txtCmdOut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtCmdOut.BackColor = System.Drawing.Color.Black;
			this.txtCmdOut.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.txtCmdOut.Location = new System.Drawing.Point(-1, 26);
			this.txtCmdOut.MaxLength = 0;
			this.txtCmdOut.Multiline = true;
			this.txtCmdOut.Name = "txtCmdOut";
			this.txtCmdOut.ReadOnly = true;
			this.txtCmdOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCmdOut.Size = new System.Drawing.Size(679, 283);
			this.txtCmdOut.TabIndex = 5;
			// 
			// FormCommand
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(677, 355);
			this.Controls.Add(this.lblExecutionState);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnRepeat);
			this.Controls.Add(this.txtCmdOut);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormCommand";
			this.Text = "FormCommand";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCommand_FormClosing);
			this.Load += new System.EventHandler(this.FormCommand_Load);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region *** Properties ***

		public string Domain { get; set; }
		public string UserName { get; set; }
		public SecureString Password { get; set; }


		#endregion

		#endregion
	}
}

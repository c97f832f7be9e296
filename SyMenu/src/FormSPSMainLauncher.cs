/*
 * A login window that first tries a stored token and otherwise asks for username, password and a
 * captcha. The constructor calls the token login synchronously. On OK it marks success and closes.
 * On an outdated result it shows a message. When the form is shown, it wires Enter handling,
 * restores the last username and fetches a captcha on a worker thread. Credential attempts also
 * run on worker threads and reach the controls only through WriteError, AddCaptchaImage,
 * RestoreFormAfterLogin and CloseForm. Each of these re-posts itself with BeginInvoke when
 * FormHelper.IsTrackedThread is false. One LoginService instance in _Login is shared by every
 * token, captcha and credential call.
 */
using MaterialSkin;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using SyMenu.Services;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SyMenu
{
    /// <summary>
    /// The SPS main launcher (it needs to be logged before)
    /// </summary>
    public class FormSPSMainLauncher : SyMenu.Controls.SyFormBanner
    {
        /// <summary>
        /// Assigned to the two link labels in OnShown, because the designer leaves their Url null.
        /// </summary>
        private const string _URLToPswRecover = "https://www.portal-forum.example/forum/lostpassword.aspx";
        private const string _URLToRegister = "https://www.portal-forum.example/forum/register.aspx";

        private ErrorProvider errorProvider1;
        private TableLayoutPanel tblLayoutContainer;
        private SyMenu.Controls.SyLabel lblLoginTitle;
        private SyTextbox txtUsername;
        private SyLinkLabel lblLinkForgotPsw;
        private SyLinkLabel lblLinkCreateAccount;
        private PictureBox picCaptcha;
        private SyTextbox txtCaptcha;
        private SyTextbox txtPassword;
        private SyMenu.Controls.SyLabel lblError;
        private SyMaterialButton btnExit;
        private SyMaterialButton btnRefreshCaptcha;
        private SyToolTip toolTip1;
        private SyMaterialButton btnLogin;
        private PictureBox picLogginIn;

        /// <summary>
        /// Login form
        /// </summary>
        public FormSPSMainLauncher()
        {
            // Replaced by a new LoginService before the token attempt, so every later call works
            // on that one instance.
            _Login = null;

            //Init
            components = null;
            // Must run before any control below is touched, since it creates all of them.
            InitializeComponent();
            this.Size = new System.Drawing.Size(500, 468);

            //Clear errors
            lblError.Text = string.Empty;
            errorProvider1.Icon = AppIconService.Instance.Error;
            btnRefreshCaptcha.Image = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Reload);
            // Placeholder spinner that stays until a captcha image or null replaces it.
            picCaptcha.Image = AppImageService.Instance.ProgressIndicatorBlueAnimated;

            //Try log using token
            _Login = new(); 
            // The token path is taken only when a token is stored; without one, or on any result
            // not handled below, the form goes on to Translate and waits for credentials.
            if (ConfigurationHelper.UserTokenExists)
            {
                // Runs on the constructor's thread, before the form is shown.
                SyMenuLoginResultEnum ret = _Login.TryLoginToken();
                switch (ret)
                {
                    // The return skips Translate, because the form is closing anyway.
                    case SyMenuLoginResultEnum.OK:
                        IsLoginSuccessfull = true;
                        CloseForm();
                        return;

                    // Returns without Translate, so the labels keep their designer texts.
                    case SyMenuLoginResultEnum.SyMenuOutdated:
                        {
                            IsLoginSuccessfull = false;
                            MessageBox.Show(LangHelper.FormLogin_ErrorSyMenuOutdated, LangHelper.FormLogin_ErrorGeneric);
                            return;
                        }
                }
            }

            //Refresh labels
            Translate();
        }

        /// <summary>
        /// True when the login has succeeded
        /// </summary>
        public bool IsLoginSuccessfull { get; private set; }

        /// <summary>
        /// Go here after form is shown
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Links get their targets here rather than in the designer.
            lblLinkForgotPsw.Url = _URLToPswRecover;
            lblLinkCreateAccount.Url = _URLToRegister;
            // Keeps tab order on the text boxes and buttons only.
            lblLinkForgotPsw.TabStop = false;
            lblLinkCreateAccount.TabStop = false;

            //Attach Enter keyup to write box
            txtUsername.KeyUp += Textboxes_KeyUp;
            // All three boxes share one handler, so Enter submits from any of them.
            txtPassword.KeyUp += Textboxes_KeyUp;
            txtCaptcha.KeyUp += Textboxes_KeyUp;

            base.OnShown(e);

            //Load last username, focus on user
            txtUsername.Text = ConfigurationHelper.Username;
            // Focus goes to username even when a saved name was loaded.
            txtUsername.Focus();

            //Load captcha and show to user
            RequestCaptcha();
        }

        /// <summary>
        /// Object to login quickly directly with self cookies
        /// </summary>
        private LoginService _Login;

        /// <summary>
        /// Owns errorProvider1 and toolTip1, created with it in InitializeComponent and released in
        /// Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Login using captcha code and response from captcha
        /// </summary>
        /// <param name="username">Username to login</param>
        /// <param name="password">Password to login</param>
        /// <param name="captcha">Code from captcha image</param>
        void Login(string username, string password, string captcha)
        {
            // The network call runs off the UI thread. Every branch reaches the controls only
            // through the marshalling helpers. A Thread created this way is a foreground thread,
            // so it keeps the process alive until the call returns.
            Thread t = new Thread(() =>
            {
                //Try login
                SyMenuLoginResultEnum ret = _Login.TryLoginCred(username, password, captcha);
                switch (ret)
                {
                    // btnLogin stays disabled on success, since the form is closing.
                    case SyMenuLoginResultEnum.OK:
                        IsLoginSuccessfull = true;
                        CloseForm();
                        break;

                    // Each failure writes its message and then calls RestoreFormAfterLogin, which
                    // re-enables the button and fetches a fresh captcha. A captcha is therefore
                    // offered for one attempt only.
                    case SyMenuLoginResultEnum.WrongLoginPassword:
                        {
                            WriteError(LangHelper.FormLogin_ErrorUserNamePsw);
                            RestoreFormAfterLogin();
                            break;
                        }
                    case SyMenuLoginResultEnum.WrongCaptcha:
                        {
                            WriteError(LangHelper.FormLogin_ErrorCaptcha);
                            RestoreFormAfterLogin();
                            break;
                        }
                    // Both disabled states share a single message.
                    case SyMenuLoginResultEnum.UserMaybeDisabled:
                    case SyMenuLoginResultEnum.UserDisabled:
                        {
                            WriteError(LangHelper.FormLogin_ErrorUserDisabled);    
                            RestoreFormAfterLogin();
                            break;
                        }
                    case SyMenuLoginResultEnum.UserMaxAttempts:
                        {
                            WriteError(LangHelper.FormLogin_ErrorMaximumAttempts);    
                            RestoreFormAfterLogin();
                            break;
                        }
                    case SyMenuLoginResultEnum.SyMenuOutdated:
                        {
                            WriteError(LangHelper.FormLogin_ErrorSyMenuOutdated);
                            RestoreFormAfterLogin();
                            break;
                        }
                    // Unknown and any result not listed above get the generic message.
                    case SyMenuLoginResultEnum.Unknown:
                    default:
                        WriteError(LangHelper.FormLogin_ErrorGeneric);
                        RestoreFormAfterLogin();
                        break;
                }
            });
            t.Start();
        }

        /// <summary>
        /// Write error message from non tracked thread
        /// </summary>
        /// <param name="error">Error message</param>
        void WriteError(string error)
        {
            // BeginInvoke throws when the window handle no longer exists, for example after the
            // form has closed. The catch keeps a late message from a worker thread from ending
            // that thread with an exception.
            try
            {
                // Off the UI thread, the method re-posts itself with the same text and returns.
                // The posted call then takes the else branch on the UI thread.
                if (!FormHelper.IsTrackedThread)
                    BeginInvoke(new AppDelegate.MessageFromSecondaryThread(WriteError), error);
                else
                {
                    lblError.Text = error;
                    // The colour is never reset, so clearing with an empty string keeps red for
                    // later text.
                    lblError.ForeColor = Color.Red;
                }
            }
            catch { /* Ignored */ }
        }

        /// <summary>
        /// Add captcha image to form
        /// </summary>
        /// <param name="img">Captcha image data</param>
        void AddCaptchaImage(byte[] img)
        {
            //Run as secondary thread
            if (!FormHelper.IsTrackedThread)
            {
                // Same swallow-on-closed-form pattern as WriteError.
                try
                {
                    BeginInvoke(new AppDelegate.ByteArrayFromSecondaryThread(AddCaptchaImage), img);
                }
                catch { /* Ignored */ }
            }
            else
            {
                // A null payload leaves i null, which clears the picture box and removes the
                // spinner.
                Image i = null;
                if (img != null)
                {
                    // The stream stays open for the lifetime of the image, as GDI+ requires.
                    MemoryStream mem = new MemoryStream(img);
                    i = Image.FromStream(mem);
                }

                //Add image
                picCaptcha.Image = i;
            }
        }

        /// <summary>
        /// Restore login button after login (from secondary thread)
        /// </summary>
        private void RestoreFormAfterLogin()
        {
            // Called from the credential worker thread, so it first hops to the UI thread.
            if (!FormHelper.IsTrackedThread)
            {
                BeginInvoke(new AppDelegate.CallbackFromSecondaryThread(RestoreFormAfterLogin));
                return;
            }
            else
            {
                // Undoes what btnLogin_Click set while the attempt ran.
                btnLogin.Enabled = true;
                picLogginIn.Image = null;

                //Create new captcha
                RequestCaptcha();
            }
        }

        /// <summary>
        /// Start new thread, generate new captcha with picture
        /// </summary>
        private void RequestCaptcha()
        {
            // The old code cannot match the new image, so it is cleared first.
            txtCaptcha.Text = string.Empty;
            picCaptcha.Image = AppImageService.Instance.ProgressIndicatorBlueAnimated;

            // Fetching the image is a network call, so it runs on its own thread and hands the
            // result back through AddCaptchaImage.
            Thread t = new Thread(() =>
            {
                //Generate new captha key and picture
                byte[] img = _Login.RequestNewCaptcha();
                // Null means no captcha arrived; the user can retry with the refresh button.
                if (img == null)
                {
                    //Error message
                    WriteError(LangHelper.FormLogin_CaptchaNotReceived);
                    // Removes the spinner so the box does not look as if it is still loading.
                    AddCaptchaImage(null);
                }
                else
                {
                    //Clear error message: no captcha has been received
                    if (lblError.Text == LangHelper.FormLogin_CaptchaNotReceived)
                        WriteError("");

                    //Add image
                    AddCaptchaImage(img);
                }
            });
            t.Start();
        }

        /// <summary>
        /// User exit
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing here leaves IsLoginSuccessfull false.
            CloseForm();
        }

        /// <summary>
        /// Refresh captcha (external event)
        /// </summary>
        private void btnRefreshCaptcha_Click(object sender, EventArgs e)
        {
            // Gives a new image and clears the typed code, as RequestCaptcha does.
            RequestCaptcha();
        }

        /// <summary>
        /// Try to login
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            //Clear errors
            errorProvider1.Clear();
            // Read once so the checks below test the same values.
            string username = txtUsername.Text;
            string password = txtPassword.Text;
            string captcha = txtCaptcha.Text;

            //Cannot work with spaces
            if (string.IsNullOrWhiteSpace(username))
            {
                // Fields are checked in order: username, password, captcha. Only the first empty
                // or whitespace-only field gets focus and an error icon, and no login starts.
                txtUsername.Focus();
                // Negative padding draws the error icon over the text box's edge instead of beside
                // it.
                errorProvider1.SetIconPadding(txtUsername, -20);
                errorProvider1.SetError(txtUsername, LangHelper.FormLogin_EmptyField);
            }

            else if (string.IsNullOrWhiteSpace(password))
            {
                //Change to password
                txtPassword.Focus();
                errorProvider1.SetIconPadding(txtPassword, -20);
                errorProvider1.SetError(txtPassword, LangHelper.FormLogin_EmptyField);
            }

            else if (string.IsNullOrWhiteSpace(captcha))
            {
                //Change to captcha
                txtCaptcha.Focus();
                errorProvider1.SetIconPadding(txtCaptcha, -20);
                errorProvider1.SetError(txtCaptcha, LangHelper.FormLogin_EmptyField);
            }
            else
            {
                //OK, log in
                Login(txtUsername.Text, txtPassword.Text, txtCaptcha.Text);

                //Disable login button
                btnLogin.Enabled = false;
                // btnLogin is disabled after the thread starts, which blocks a second submit from
                // the button. The same flag also blocks Enter in Textboxes_KeyUp.
                picLogginIn.Image = AppImageService.Instance.ProgressIndicatorBlueAnimated;
            }
        }

        /// <summary>
        /// Capture keyup from all text boxes
        /// </summary>
        private void Textboxes_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is ignored while an attempt is running, because the button is disabled until
            // RestoreFormAfterLogin.
            if (btnLogin.Enabled)
            {
                //Login enter
                if (e.KeyCode == Keys.Enter)
                {
                    e.SuppressKeyPress = true;
                    // Passing nulls is fine, since btnLogin_Click reads neither argument.
                    btnLogin_Click(null, null);
                }
            }
        }

        /// <summary>
        /// Close this form - tracked thread
        /// </summary>
        private void CloseForm()
        {
            // Reached from the constructor, the Exit button and the credential worker thread. Only
            // the worker needs the hop to the UI thread.
            if (!FormHelper.IsTrackedThread)
            {
                BeginInvoke(new AppDelegate.CallbackFromSecondaryThread(CloseForm));
                return;
            }
            else
                this.Close();
        }

        /// <summary>
        /// Translate labels using language
        /// </summary>
        public override void Translate()
        {
            //Form
            base.Translate();

            // Replaces the designer texts with the current language.
            this.Text = LangHelper.FormLogin_Title;
            lblLoginTitle.Text = LangHelper.FormLogin_Subtitle;
            lblLinkForgotPsw.Text = LangHelper.FormLogin_ForgotPsw;
            lblLinkCreateAccount.Text = LangHelper.FormLogin_CreateAccount;

            //Set textbox captions
            WindowsAPI.SendMessage(new HandleRef(txtUsername, txtUsername.Handle), WindowsAPI.EM_SETCUEBANNER, (IntPtr)1, LangHelper.FormCredential_lblUserName);
            // EM_SETCUEBANNER with wParam 1 keeps the hint visible even while the box has focus.
            // Reading Handle creates the handle if it does not exist yet.
            WindowsAPI.SendMessage(new HandleRef(txtPassword, txtPassword.Handle), WindowsAPI.EM_SETCUEBANNER, (IntPtr)1, LangHelper.FormCredential_lblPassword);
            WindowsAPI.SendMessage(new HandleRef(txtCaptcha, txtCaptcha.Handle), WindowsAPI.EM_SETCUEBANNER, (IntPtr)1, LangHelper.FormLogin_Captcha);

            //Buttons
            btnExit.Text = LangHelper.FormGeneric_Exit;
            // The ampersand keeps the Alt mnemonic the designer text had.
            btnLogin.Text = "&" + LangHelper.SyMenu_Login;

            //Tooltips
            toolTip1.SetToolTip(btnRefreshCaptcha, LangHelper.FormLogin_CaptchaRefresh);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the container's components (error provider, tooltip) before the base form
            // disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider1 = new ErrorProvider(this.components);
            this.btnLogin = new SyMaterialButton();
            this.tblLayoutContainer = new TableLayoutPanel();
            this.lblLoginTitle = new SyMenu.Controls.SyLabel();
            this.txtUsername = new SyTextbox();
            this.txtPassword = new SyTextbox();
            this.lblLinkForgotPsw = new SyLinkLabel();
            this.lblError = new SyMenu.Controls.SyLabel();
            this.txtCaptcha = new SyTextbox();
            this.lblLinkCreateAccount = new SyLinkLabel();
            this.picCaptcha = new PictureBox();
            this.btnRefreshCaptcha = new SyMaterialButton();
            this.btnExit = new SyMaterialButton();
            this.picLogginIn = new PictureBox();
            this.toolTip1 = new SyToolTip(this.components);
            ((ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.tblLayoutContainer.SuspendLayout();
            ((ISupportInitialize)(this.picCaptcha)).BeginInit();
            ((ISupportInitialize)(this.picLogginIn)).BeginInit();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btnLogin
            // 
            this.btnLogin.AllUpperCase = false;
            this.btnLogin.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnLogin.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnLogin.Depth = 0;
            this.btnLogin.Icon = null;
            this.errorProvider1.SetIconAlignment(this.btnLogin, ErrorIconAlignment.MiddleLeft);
            this.btnLogin.Location = new Point(375, 347);
            this.btnLogin.MouseState = MouseState.HOVER;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Primary = false;
            this.btnLogin.Size = new Size(98, 25);
            this.btnLogin.TabIndex = 4;
            this.btnLogin.Text = "&Login";
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);
            // 
            // tblLayoutContainer
            // 
            this.tblLayoutContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tblLayoutContainer.AutoSize = true;
            this.tblLayoutContainer.ColumnCount = 5;
            this.tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.84615F));
            this.tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.153849F));
            this.tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120F));
            this.tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.153849F));
            this.tblLayoutContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 28.846155F));
            this.tblLayoutContainer.Controls.Add(this.lblLoginTitle, 0, 1);
            this.tblLayoutContainer.Controls.Add(this.txtUsername, 1, 3);
            this.tblLayoutContainer.Controls.Add(this.txtPassword, 1, 4);
            this.tblLayoutContainer.Controls.Add(this.lblLinkForgotPsw, 0, 10);
            this.tblLayoutContainer.Controls.Add(this.lblError, 0, 11);
            this.tblLayoutContainer.Controls.Add(this.txtCaptcha, 2, 7);
            this.tblLayoutContainer.Controls.Add(this.lblLinkCreateAccount, 0, 9);
            this.tblLayoutContainer.Controls.Add(this.picCaptcha, 1, 6);
            this.tblLayoutContainer.Controls.Add(this.btnRefreshCaptcha, 4, 6);
            this.tblLayoutContainer.Controls.Add(this.btnExit, 4, 13);
            this.tblLayoutContainer.Controls.Add(this.btnLogin, 4, 12);
            this.tblLayoutContainer.Controls.Add(this.picLogginIn, 3, 12);
            this.tblLayoutContainer.Location = new Point(12, 50);
            this.tblLayoutContainer.Name = "tblLayoutContainer";
            this.tblLayoutContainer.RowCount = 14;
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.RowStyles.Add(new RowStyle());
            this.tblLayoutContainer.Size = new Size(476, 406);
            this.tblLayoutContainer.TabIndex = 0;
            // 
            // lblLoginTitle
            // 
            this.lblLoginTitle.AutoSize = true;
            this.lblLoginTitle.BackColor = Color.FromArgb(255, 255, 255);
            this.tblLayoutContainer.SetColumnSpan(this.lblLoginTitle, 5);
            this.lblLoginTitle.Depth = 0;
            this.lblLoginTitle.Dock = DockStyle.Top;
            this.lblLoginTitle.Font = new Font("Segoe UI", 10F);
            this.lblLoginTitle.ForeColor = Color.FromArgb(35, 43, 54);
            this.lblLoginTitle.Location = new Point(3, 20);
            this.lblLoginTitle.MouseState = MouseState.HOVER;
            this.lblLoginTitle.Name = "lblLoginTitle";
            this.lblLoginTitle.Size = new Size(470, 38);
            this.lblLoginTitle.TabIndex = 0;
            this.lblLoginTitle.Text = "Sign in\r\nto continue to the app store";
            this.lblLoginTitle.TextAlign = ContentAlignment.TopCenter;
            // 
            // txtUsername
            // 
            this.txtUsername.BorderColor = Color.Silver;
            this.tblLayoutContainer.SetColumnSpan(this.txtUsername, 3);
            this.txtUsername.Dock = DockStyle.Fill;
            this.txtUsername.Location = new Point(105, 71);
            this.txtUsername.MaxLength = 50;
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new Size(264, 23);
            this.txtUsername.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.BorderColor = Color.Silver;
            this.tblLayoutContainer.SetColumnSpan(this.txtPassword, 3);
            this.txtPassword.Dock = DockStyle.Fill;
            this.txtPassword.Location = new Point(105, 100);
            this.txtPassword.MaxLength = 50;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(264, 23);
            this.txtPassword.TabIndex = 2;
            // 
            // lblLinkForgotPsw
            // 
            this.lblLinkForgotPsw.AutoSize = true;
            this.tblLayoutContainer.SetColumnSpan(this.lblLinkForgotPsw, 3);
            this.lblLinkForgotPsw.EnableCopyOnRightClick = true;
            this.lblLinkForgotPsw.Font = new Font("Segoe UI", 10F);
            this.lblLinkForgotPsw.ForeColor = Color.FromArgb(6, 52, 102);
            this.lblLinkForgotPsw.LinkColor = Color.FromArgb(6, 52, 102);
            this.lblLinkForgotPsw.Location = new Point(3, 270);
            this.lblLinkForgotPsw.Name = "lblLinkForgotPsw";
            this.lblLinkForgotPsw.Size = new Size(112, 19);
            this.lblLinkForgotPsw.TabIndex = 8;
            this.lblLinkForgotPsw.TabStop = true;
            this.lblLinkForgotPsw.Text = "Forgot password";
            this.lblLinkForgotPsw.Url = null;
            // 
            // lblError
            // 
            this.lblError.BackColor = Color.FromArgb(255, 255, 255);
            this.tblLayoutContainer.SetColumnSpan(this.lblError, 5);
            this.lblError.Depth = 0;
            this.lblError.Dock = DockStyle.Fill;
            this.lblError.Font = new Font("Segoe UI", 10F);
            this.lblError.ForeColor = Color.FromArgb(35, 43, 54);
            this.lblError.Location = new Point(3, 324);
            this.lblError.MouseState = MouseState.HOVER;
            this.lblError.Name = "lblError";
            this.lblError.Size = new Size(470, 20);
            this.lblError.TabIndex = 9;
            this.lblError.Text = "Error";
            this.lblError.TextAlign = ContentAlignment.TopCenter;
            // 
            // txtCaptcha
            // 
            this.txtCaptcha.BorderColor = Color.Silver;
            this.txtCaptcha.Location = new Point(180, 195);
            this.txtCaptcha.MaxLength = 8;
            this.txtCaptcha.Name = "txtCaptcha";
            this.txtCaptcha.Size = new Size(113, 23);
            this.txtCaptcha.TabIndex = 3;
            // 
            // lblLinkCreateAccount
            // 
            this.lblLinkCreateAccount.AutoSize = true;
            this.tblLayoutContainer.SetColumnSpan(this.lblLinkCreateAccount, 3);
            this.lblLinkCreateAccount.EnableCopyOnRightClick = true;
            this.lblLinkCreateAccount.Font = new Font("Segoe UI", 10F);
            this.lblLinkCreateAccount.ForeColor = Color.FromArgb(6, 52, 102);
            this.lblLinkCreateAccount.LinkColor = Color.FromArgb(6, 52, 102);
            this.lblLinkCreateAccount.Location = new Point(3, 241);
            this.lblLinkCreateAccount.Margin = new Padding(3, 0, 3, 10);
            this.lblLinkCreateAccount.Name = "lblLinkCreateAccount";
            this.lblLinkCreateAccount.Size = new Size(101, 19);
            this.lblLinkCreateAccount.TabIndex = 7;
            this.lblLinkCreateAccount.TabStop = true;
            this.lblLinkCreateAccount.Text = "Create account";
            this.lblLinkCreateAccount.Url = null;
            // 
            // picCaptcha
            // 
            this.tblLayoutContainer.SetColumnSpan(this.picCaptcha, 3);
            this.picCaptcha.Dock = DockStyle.Fill;
            this.picCaptcha.Location = new Point(105, 139);
            this.picCaptcha.Name = "picCaptcha";
            this.picCaptcha.Size = new Size(264, 50);
            this.picCaptcha.TabIndex = 9;
            this.picCaptcha.TabStop = false;
            // 
            // btnRefreshCaptcha
            // 
            this.btnRefreshCaptcha.AllUpperCase = false;
            this.btnRefreshCaptcha.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.btnRefreshCaptcha.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnRefreshCaptcha.Depth = 0;
            this.btnRefreshCaptcha.Icon = null;
            this.btnRefreshCaptcha.Location = new Point(375, 165);
            this.btnRefreshCaptcha.MouseState = MouseState.HOVER;
            this.btnRefreshCaptcha.Name = "btnRefreshCaptcha";
            this.btnRefreshCaptcha.Primary = false;
            this.btnRefreshCaptcha.Size = new Size(24, 24);
            this.btnRefreshCaptcha.TabIndex = 6;
            this.btnRefreshCaptcha.TabStop = false;
            this.btnRefreshCaptcha.Click += new EventHandler(this.btnRefreshCaptcha_Click);
            // 
            // btnExit
            // 
            this.btnExit.AllUpperCase = false;
            this.btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnExit.Depth = 0;
            this.btnExit.Icon = null;
            this.btnExit.Location = new Point(375, 378);
            this.btnExit.MouseState = MouseState.HOVER;
            this.btnExit.Name = "btnExit";
            this.btnExit.Primary = false;
            this.btnExit.Size = new Size(98, 25);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "E&xit";
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            // 
            // picLogginIn
            // 
            this.picLogginIn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.picLogginIn.Location = new Point(344, 356);
            this.picLogginIn.Margin = new Padding(3, 12, 3, 3);
            this.picLogginIn.Name = "picLogginIn";
            this.picLogginIn.Size = new Size(25, 16);
            this.picLogginIn.TabIndex = 10;
            this.picLogginIn.TabStop = false;
            // 
            // FormSPSMainLauncher
            // 
            this.ClientSize = new Size(500, 468);
            this.Controls.Add(this.tblLayoutContainer);
            this.MinimumSize = new Size(500, 468);
            this.Name = "FormSPSMainLauncher";
            this.ShowInTaskbar = true;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SyMenu login";
            ((ISupportInitialize)(this.errorProvider1)).EndInit();
            this.tblLayoutContainer.ResumeLayout(false);
            this.tblLayoutContainer.PerformLayout();
            ((ISupportInitialize)(this.picCaptcha)).EndInit();
            ((ISupportInitialize)(this.picLogginIn)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

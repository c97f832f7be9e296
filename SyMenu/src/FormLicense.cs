/*
 * Runs a first-start wizard that shows language, license, privacy and options tab pages in turn,
 * then stores the acceptance flags and chosen settings in ConfigurationHelper and saves the
 * configuration. The constructor removes pages that do not apply, then calls WizardManager once to
 * show the first page that remains. Each Next click calls WizardManager again: it skips steps
 * whose page was removed, selects the following page and advances _Step. The license and privacy
 * pages bind Next's Enabled state to their acceptance checkbox. Both Exit and a successful finish
 * hide the form instead of closing it.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using SyMenu.Controls;
using SyMenu.Libraries.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu
{
    /// <summary>
    /// Wizard form built on the banner form; its lifetime ends with Hide, so callers read the
    /// outcome from ConfigurationHelper.IsLicenseAccepted.
    /// </summary>
    public class FormLicense : SyFormBanner
    {
        /// <summary>
        /// WizardManager moves through the steps with ++, so the values must stay consecutive and
        /// in page order.
        /// </summary>
        private enum Step
        {
            StepStart = 0,
            StepLanguage = 1,
            StepLicense = 2,
            StepPrivacy = 3,
            StepOptions = 4,
            StepFinal = 5,
        }

        /// <summary>
        /// Stays null: the constructor clears it and InitializeComponent never creates it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private RichTextBox richLicense;
        private SyCheckBox chkAccept;
        private Label lblImportant;
        private ListBox listBoxLang;
        private SyMaterialButton btnExit;
        private Label lblLangSelection;
        private SyMaterialButton btnNext;
        private Label lblGenericOptions;
        private SyCheckBox chkUpdatedVersion;
        private Label lblLangOutdated;
        private SyTabControlWizard tabControlWizard;
        private TabPage tblLanguage;
        private TabPage tblLicense;
        private TabPage tblOptions;
        private Label lblMenuStructure;
        private SyRadioButton rdbMenuStructureBase;
        private SyRadioButton rdbMenuStructureAdvanced;
        private FlowLayoutPanel flowLayoutPanel1;
        private SyPictureBox picInfoMenuStructure;
        private TabPage tblOldControls;
        private SyPanel pnlThemeExample;
        private SyPanel pnlThemeImagesExample;
        private Label lblThemeExampleItem2;
        private Label lblThemeExampleItem1;
        private Label lblThemeExampleTitle;
        private Label lblThemeExampleSeparator;
        private Label lblFontSize;
        private TrackBar trackBarFontSize;
        private SyCheckBox chkEnableStartMenuButton;
        private SyCheckBox chkBackupConfiguration;
        private SyCheckBox chkEnableGestures;
        private SyCheckBox chkEnableShortcut;
        private SyPictureBox picMenuStructureAdvanced;
        private SyPictureBox picMenuStructureBase;
        private TabPage tblPrivacy;
        private RichTextBox richPrivacy;
        private Label lblImportantPrivacy;
        private SyCheckBox chkAcceptPrivacy;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tblLayoutLanguage;
        private TableLayoutPanel tblLayoutLicense;
        private TableLayoutPanel tblLayoutPrivacy;
        private TableLayoutPanel tblLayoutOptions;
        private SyPanel syPanel1;

        /// <summary>
        /// The step whose page is currently shown; WizardManager's case for a step moves to the
        /// page after it.
        /// </summary>
        private Step _Step;
        public FormLicense()
        {
            _Step = Step.StepStart;
            components = null;

            InitializeComponent();

            // adjust size
            Size = new System.Drawing.Size(510, 500);
            // Makes the 510x500 size the smallest size the user can resize the form to.
            MinimumSize = Size;

            // set default buttons
            AcceptButton = btnNext;
            // Enter clicks Next and Escape clicks Exit.
            CancelButton = btnExit;

            // The list is filled and the current language selected before Translate, so the texts
            // set by Translate use the language in effect after that selection.
            AddLangItems();
            Translate();

            // menu structure
            rdbMenuStructureBase.Tag = EnumMenuStructure.Base;
            // These tags are what the Options step casts back to EnumMenuStructure to choose the
            // predefined structure.
            rdbMenuStructureAdvanced.Tag = EnumMenuStructure.Advanced;

            // overlay pics
            picMenuStructureBase.Location = picMenuStructureAdvanced.Location;
            // Both pictures sit at the same spot, and each is visible only while its radio button
            // is checked, so the preview swaps with the selection.
            picMenuStructureAdvanced.DataBindings.Add("Visible", rdbMenuStructureAdvanced, "Checked");
            picMenuStructureBase.DataBindings.Add("Visible", rdbMenuStructureBase, "Checked");

            picInfoMenuStructure.Image = AppIconService.Instance.Information.ToBitmapSafe();

            // Filled before any step can reach SuccessfullyClosing, which saves the configuration.
            ConfigurationHelper.SPSSearchTemplateSettingsList = SPSSearchTemplateSettings.HidrateDefaultSPSTemplateSettings();

            // load readme license file
            try
            {
                // The relative path resolves against the process's working directory; any failure
                // to read it leaves an error text in place of the license.
                richLicense.LoadFile("README.LICENSE.TXT", RichTextBoxStreamType.PlainText);
            }
            catch
            {
                richLicense.Text = "Error in loading the license file.";
            }

            // load readme privacy file
            try
            {
                richPrivacy.LoadFile("README.PRIVACY.TXT", RichTextBoxStreamType.PlainText);
            }
            catch
            {
                richPrivacy.Text = "Error in loading the privacy file.";
            }

            // hide lang when using workflow
            if (!string.IsNullOrEmpty(ConfigurationHelper.XmlContextualMenuStructure))
            {
                // When a menu structure already exists, the Options step is removed, so the
                // structure chosen at the Options step never overwrites the existing one.
                tabControlWizard.TabPages.RemoveByKey("tblLanguage");
                tabControlWizard.TabPages.RemoveByKey("tblOptions");
            }

            // hide privacy page if privacy was already accepted
            if (ConfigurationHelper.IsPrivacyAccepted)
            {
                // Once a page is removed, WizardManager's ContainsKey checks skip its step.
                tabControlWizard.TabPages.RemoveByKey("tblPrivacy");
            }

            // hide license page if license was already accepted
            if (ConfigurationHelper.IsLicenseAccepted)
            {
                tabControlWizard.TabPages.RemoveByKey("tblLicense");
            }

            // Shows the first page; later calls come from btnNext_Click.
            WizardManager();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Sets the warning colour again after the base load has run.
            lblLangOutdated.ForeColor = System.Drawing.Color.Red;
        }

        private void btnNext_Click(object sender, System.EventArgs e)
        {
            WizardManager();
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            ConfigurationHelper.IsLicenseAccepted = false;
            // Nothing is saved here; the form is only hidden, with the license flag cleared for
            // the caller.
            Hide();
        }

        /// <summary>
        /// The four ifs run in sequence, so several missing pages are skipped in one call. Example:
        /// language, options and license removed, privacy kept: StepStart becomes StepLanguage,
        /// then StepLicense; the StepLicense case shows privacy. The next call finds StepPrivacy
        /// with no options page, sets StepFinal and finishes.
        /// </summary>
        private void WizardManager()
        {
            if (_Step == Step.StepStart && !tabControlWizard.TabPages.ContainsKey("tblLanguage"))
            {
                _Step++;
            }

            if (_Step == Step.StepLanguage && !tabControlWizard.TabPages.ContainsKey("tblLicense"))
            {
                _Step++;
            }

            if (_Step == Step.StepLicense && !tabControlWizard.TabPages.ContainsKey("tblPrivacy"))
            {
                _Step++;
            }

            if (_Step == Step.StepPrivacy && !tabControlWizard.TabPages.ContainsKey("tblOptions"))
            {
                // Jumps straight to StepFinal, because the StepOptions case would read settings
                // from a page that is not present.
                _Step = Step.StepFinal;
            }

            switch (_Step)
            {
                case Step.StepStart:
                    // go to language tab
                    tabControlWizard.SelectedTab = tblLanguage;
                    // Processes pending messages so the tab change is handled before focus moves
                    // to a control on the new page.
                    System.Windows.Forms.Application.DoEvents();
                    listBoxLang.Select();
                    listBoxLang.Focus();
                    _Step = Step.StepLanguage;
                    break;
                case Step.StepLanguage:
                    // only enable btnnext whe license checkbox is checked
                    btnNext.DataBindings.Add("Enabled", chkAccept, "Checked");

                    // go to license tabs
                    tabControlWizard.SelectedTab = tblLicense;
                    System.Windows.Forms.Application.DoEvents();
                    chkAccept.Focus();
                    _Step = Step.StepLicense;
                    break;
                case Step.StepLicense:
                    // A control cannot bind the same property twice, so the license binding is
                    // removed before Enabled is bound to the privacy checkbox.
                    btnNext.DataBindings.Clear();

                    // only enable btnnext whe privacy checkbox is checked
                    btnNext.DataBindings.Add("Enabled", chkAcceptPrivacy, "Checked");

                    // go to privacy tab
                    tabControlWizard.SelectedTab = tblPrivacy;
                    System.Windows.Forms.Application.DoEvents();
                    chkAcceptPrivacy.Focus();
                    _Step = Step.StepPrivacy;
                    break;
                case Step.StepPrivacy:
                    // go to options tabs
                    tabControlWizard.SelectedTab = tblOptions;
                    // Removes the checkbox binding so Next no longer follows an acceptance
                    // checkbox on the options page; Enabled keeps its last value.
                    btnNext.DataBindings.Clear();
                    System.Windows.Forms.Application.DoEvents();
                    chkUpdatedVersion.Focus();
                    _Step = Step.StepOptions;

                    // fontscaling changed
                    trackBarFontSize_Scroll(null, null);
                    break;
                case Step.StepOptions:
                    // The shortcut and Start button checkboxes and the track bar sit on the
                    // tblOldControls page and are set invisible, so their design-time values
                    // (checked, checked, 2) are the ones stored.
                    ConfigurationHelper.CheckNewVersionEnabled = chkUpdatedVersion.Checked;

                    // shortcut
                    ConfigurationHelper.ShortcutManager = chkEnableShortcut.Checked;

                    // start button
                    ConfigurationHelper.StartMenuButtonEnabled = chkEnableStartMenuButton.Checked;

                    // ctx item size
                    ConfigurationHelper.ContextualMenuItemSizeEnum = (EnumFontSize)trackBarFontSize.Value;

                    // menu structure
                    RadioButton selectedRdb = tblLayoutOptions.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
                    ConfigurationHelper.XmlContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure((EnumMenuStructure)(selectedRdb.Tag)).GetXml();

                    SuccessfullyClosing();
                    break;
                case Step.StepFinal:
                    SuccessfullyClosing();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Marks both license and privacy as accepted, even when their pages were skipped, then
        /// saves and reloads the configuration. Only UnauthorizedAccessException is caught and
        /// reported; after it the form is hidden as on success.
        /// </summary>
        private void SuccessfullyClosing()
        {
            ConfigurationHelper.IsLicenseAccepted = true;
            ConfigurationHelper.IsPrivacyAccepted = true;

            try
            {
                ConfigurationHelper.SaveXmlConfig();

                // reload xml after its creation
                ConfigurationHelper.DeserializeXml();
            }
            catch (UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show(LangHelper.SyMenu_UnauthorizedAccessException, LangHelper.SyMenu_GenericErrorTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

            Hide();
        }

        /// <summary>
        /// Apply new language
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listBoxLang_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // The empty catch below also absorbs a failed cast, so a bad selection leaves the
                // language unchanged.
                AppLanguage lang = (AppLanguage)listBoxLang.SelectedItem;
                if (ConfigurationHelper.CurrentLanguage != lang) // updates only when loaded language is diferent
                {
                    // checks if loaded language isn't the correct application language
                    if (!LangHelper.OnTranslate(lang.Culture) && lang.Culture != ConfigurationHelper.DefaultCulture)
                    {
                        // forces the application language to the default language
                        ConfigurationHelper.CurrentLanguage = ConfigurationHelper.DefaultLanguage;
                        LangHelper.OnTranslate(ConfigurationHelper.CurrentLanguage.Culture);
                    }
                    else
                    {
                        ConfigurationHelper.CurrentLanguage = lang;
                    }

                    lblLangSelection.Text = LangHelper.FormLicense_lblLangSelection;
                    lblLangOutdated.Text = string.Format(LangHelper.FormOptions_msg_LangNotOfficial, ConfigurationHelper.CurrentLanguage.LanguageOriginalName);
                    lblLangOutdated.Visible = !ConfigurationHelper.CurrentLanguage.IsOfficial;
                }
            }
            catch { }
        }

        /// <summary>
        /// Add the Languages items to the specified list box
        /// </summary>
        private void AddLangItems()
        {
            AppLanguage currLang = ConfigurationHelper.CurrentLanguage;
            // Binding the source can raise SelectedIndexChanged before the current language is
            // selected below.
            listBoxLang.DataSource = ConfigurationHelper.AvailableLanguages;
            listBoxLang.DisplayMember = "Description";

            // Matches with the == operator; if the current language is not in the list, FindIndex
            // gives -1 and the list ends with no selection.
            int index = ConfigurationHelper.AvailableLanguages.FindIndex(aLang => aLang == currLang);
            listBoxLang.SelectedIndex = index;
        }

        private void trackBarFontSize_Scroll(object sender, System.EventArgs e)
        {
            // Example: Value 2 enlarges the normal font by 2 points and sets padding left -2, top
            // -4, pulling the larger text up and left inside the fixed-size labels.
            int varPaddingTop = trackBarFontSize.Value;
            System.Windows.Forms.Padding varPadding = new System.Windows.Forms.Padding(-varPaddingTop, -varPaddingTop * 2, 0, 0);

            System.Drawing.Font varFont = FontHelper.GetSyMenuNormalFont();
            varFont = new System.Drawing.Font(varFont.FontFamily, varFont.Size + varPaddingTop);

            lblThemeExampleTitle.Font = varFont;
            lblThemeExampleTitle.Padding = varPadding;

            lblThemeExampleItem1.Font = varFont;
            lblThemeExampleItem1.Padding = varPadding;

            lblThemeExampleItem2.Font = varFont;
            lblThemeExampleItem2.Padding = varPadding;
        }

        /// <summary>
        /// Rewrites every text from LangHelper's current strings, then sets the four heading labels
        /// to the bold contextual-menu font.
        /// </summary>
        public override void Translate()
        {
            base.Translate();

            lblImportant.Text = LangHelper.FormLicense_lblImportant;
            lblImportantPrivacy.Text = LangHelper.FormLicense_lblImportantPrivacy;
            chkAccept.Text = LangHelper.FormLicense_chkAccept;
            chkAcceptPrivacy.Text = LangHelper.FormLicense_chkAcceptPrivacy;
            lblLangSelection.Text = LangHelper.FormLicense_lblLangSelection;
            lblGenericOptions.Text = LangHelper.FormLicense_lblGenericOptions;
            lblFontSize.Text = LangHelper.FormLicense_lblFontSize;
            lblMenuStructure.Text = LangHelper.FormOptions_menuStructure;
            rdbMenuStructureBase.Text = LangHelper.FormOptions_rdbMenuStructureBase;
            rdbMenuStructureAdvanced.Text = LangHelper.FormOptions_rdbMenuStructureAdvanced;
            picInfoMenuStructure.SetTooltip(string.Empty, LangHelper.FormOptions_picInfoMenuStructure);
            btnExit.Text = LangHelper.FormGeneric_Exit;
            btnNext.Text = LangHelper.FormLicense_btnNext;
            chkUpdatedVersion.Text = LangHelper.FormLicense_chkUpdatedVersion;
            chkEnableShortcut.Text = LangHelper.FormLicense_chkEnableShortcut;
            chkEnableStartMenuButton.Text = LangHelper.FormLicense_chkEnableStartMenuButton;
            chkEnableGestures.Text = LangHelper.FormLicense_chkEnableGestures;
            chkBackupConfiguration.Text = LangHelper.FormOptions_chkBackupConfiguration;
            Text = LangHelper.FormLicense;

            // change form font
            lblLangSelection.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.ContextualMenu, EnumFontAttributes.Bold);
            lblImportant.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.ContextualMenu, EnumFontAttributes.Bold);
            lblImportantPrivacy.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.ContextualMenu, EnumFontAttributes.Bold);
            lblGenericOptions.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.ContextualMenu, EnumFontAttributes.Bold);
        }

        protected override void Dispose(bool disposing)
        {
            // With components always null here, only the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds five tab pages; tblOldControls is never selected by WizardManager, and its hidden
        /// controls still supply the values the Options step stores.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLicense));
            richLicense = new RichTextBox();
            chkAccept = new SyCheckBox();
            lblImportant = new Label();
            lblLangOutdated = new Label();
            listBoxLang = new ListBox();
            lblLangSelection = new Label();
            btnNext = new SyMaterialButton();
            btnExit = new SyMaterialButton();
            chkUpdatedVersion = new SyCheckBox();
            lblGenericOptions = new Label();
            tabControlWizard = new SyTabControlWizard();
            tblLanguage = new TabPage();
            tblLayoutLanguage = new TableLayoutPanel();
            tblLicense = new TabPage();
            tblLayoutLicense = new TableLayoutPanel();
            tblPrivacy = new TabPage();
            tblLayoutPrivacy = new TableLayoutPanel();
            chkAcceptPrivacy = new SyCheckBox();
            lblImportantPrivacy = new Label();
            richPrivacy = new RichTextBox();
            tblOptions = new TabPage();
            tblLayoutOptions = new TableLayoutPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            lblMenuStructure = new Label();
            picInfoMenuStructure = new SyPictureBox();
            rdbMenuStructureBase = new SyRadioButton();
            rdbMenuStructureAdvanced = new SyRadioButton();
            syPanel1 = new SyPanel();
            picMenuStructureAdvanced = new SyPictureBox();
            picMenuStructureBase = new SyPictureBox();
            tblOldControls = new TabPage();
            pnlThemeExample = new SyPanel();
            pnlThemeImagesExample = new SyPanel();
            lblThemeExampleItem2 = new Label();
            lblThemeExampleItem1 = new Label();
            lblThemeExampleTitle = new Label();
            lblThemeExampleSeparator = new Label();
            lblFontSize = new Label();
            trackBarFontSize = new TrackBar();
            chkEnableStartMenuButton = new SyCheckBox();
            chkBackupConfiguration = new SyCheckBox();
            chkEnableGestures = new SyCheckBox();
            chkEnableShortcut = new SyCheckBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            tabControlWizard.SuspendLayout();
            tblLanguage.SuspendLayout();
            tblLayoutLanguage.SuspendLayout();
            tblLicense.SuspendLayout();
            tblLayoutLicense.SuspendLayout();
            tblPrivacy.SuspendLayout();
            tblLayoutPrivacy.SuspendLayout();
            tblOptions.SuspendLayout();
            tblLayoutOptions.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoMenuStructure).BeginInit();
            syPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picMenuStructureAdvanced).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picMenuStructureBase).BeginInit();
            tblOldControls.SuspendLayout();
            pnlThemeExample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)trackBarFontSize).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // richLicense
            // 
            richLicense.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richLicense.BackColor = System.Drawing.Color.White;
            richLicense.BorderStyle = BorderStyle.None;
            richLicense.Location = new System.Drawing.Point(3, 63);
            richLicense.Name = "richLicense";
            richLicense.ReadOnly = true;
            richLicense.Size = new System.Drawing.Size(444, 224);
            richLicense.TabIndex = 1;
            richLicense.Text = "Read content from README.LICENSE.TXT file (inside doc folder)";
            // 
            // chkAccept
            // 
            chkAccept.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkAccept.AutoSize = true;
            chkAccept.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkAccept.Location = new System.Drawing.Point(3, 293);
            chkAccept.Name = "chkAccept";
            chkAccept.Ripple = false;
            chkAccept.Size = new System.Drawing.Size(314, 25);
            chkAccept.TabIndex = 2;
            chkAccept.Text = "I a&ccept and agree the license terms";
            chkAccept.UseVisualStyleBackColor = true;
            // 
            // lblImportant
            // 
            lblImportant.AutoSize = true;
            lblImportant.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
            lblImportant.Location = new System.Drawing.Point(3, 0);
            lblImportant.Name = "lblImportant";
            lblImportant.Size = new System.Drawing.Size(444, 60);
            lblImportant.TabIndex = 0;
            lblImportant.Text = "IMPORTANT: By checking the checkbox below and clicking Accept, you accept these license terms and agree to be bound by and to comply with them.\r\n";
            // 
            // lblLangOutdated
            // 
            lblLangOutdated.AutoSize = true;
            lblLangOutdated.ForeColor = System.Drawing.Color.Red;
            lblLangOutdated.Location = new System.Drawing.Point(3, 301);
            lblLangOutdated.Name = "lblLangOutdated";
            lblLangOutdated.Size = new System.Drawing.Size(180, 20);
            lblLangOutdated.TabIndex = 2;
            lblLangOutdated.Text = "This language is outdated";
            lblLangOutdated.Visible = false;
            // 
            // listBoxLang
            // 
            listBoxLang.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listBoxLang.BorderStyle = BorderStyle.None;
            listBoxLang.FormattingEnabled = true;
            listBoxLang.Location = new System.Drawing.Point(3, 23);
            listBoxLang.Name = "listBoxLang";
            listBoxLang.Size = new System.Drawing.Size(444, 260);
            listBoxLang.TabIndex = 1;
            listBoxLang.SelectedIndexChanged += new System.EventHandler(listBoxLang_SelectedIndexChanged);
            // 
            // lblLangSelection
            // 
            lblLangSelection.AutoSize = true;
            lblLangSelection.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
            lblLangSelection.ForeColor = System.Drawing.SystemColors.ControlText;
            lblLangSelection.Location = new System.Drawing.Point(3, 0);
            lblLangSelection.Name = "lblLangSelection";
            lblLangSelection.Size = new System.Drawing.Size(361, 20);
            lblLangSelection.TabIndex = 0;
            lblLangSelection.Text = "Select your preferred language from the list below";
            // 
            // btnNext
            // 
            btnNext.AllUpperCase = false;
            btnNext.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnNext.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnNext.Location = new System.Drawing.Point(261, 369);
            btnNext.Name = "btnNext";
            btnNext.Primary = false;
            btnNext.Size = new System.Drawing.Size(100, 25);
            btnNext.TabIndex = 1;
            btnNext.Text = "&Next";
            btnNext.Click += new System.EventHandler(btnNext_Click);
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnExit.Location = new System.Drawing.Point(367, 369);
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new System.Drawing.Size(100, 25);
            btnExit.TabIndex = 2;
            btnExit.Text = "E&xit";
            btnExit.Click += new System.EventHandler(btnExit_Click);
            // 
            // chkUpdatedVersion
            // 
            chkUpdatedVersion.AutoSize = true;
            chkUpdatedVersion.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkUpdatedVersion.Checked = true;
            chkUpdatedVersion.CheckState = CheckState.Checked;
            tblLayoutOptions.SetColumnSpan(chkUpdatedVersion, 2);
            chkUpdatedVersion.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkUpdatedVersion.Location = new System.Drawing.Point(3, 216);
            chkUpdatedVersion.Name = "chkUpdatedVersion";
            chkUpdatedVersion.Ripple = false;
            chkUpdatedVersion.Size = new System.Drawing.Size(286, 25);
            chkUpdatedVersion.TabIndex = 4;
            chkUpdatedVersion.Text = "Check for a new version at startup";
            chkUpdatedVersion.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkUpdatedVersion.UseVisualStyleBackColor = true;
            // 
            // lblGenericOptions
            // 
            lblGenericOptions.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblGenericOptions.AutoSize = true;
            tblLayoutOptions.SetColumnSpan(lblGenericOptions, 2);
            lblGenericOptions.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
            lblGenericOptions.Location = new System.Drawing.Point(3, 0);
            lblGenericOptions.Name = "lblGenericOptions";
            lblGenericOptions.Size = new System.Drawing.Size(444, 40);
            lblGenericOptions.TabIndex = 0;
            lblGenericOptions.Text = "Select your preferred options. It is possible to change these options through the SyMenu configuration form.";
            // 
            // tabControlWizard
            // 
            tabControlWizard.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.SetColumnSpan(tabControlWizard, 2);
            tabControlWizard.Controls.Add(tblLanguage);
            tabControlWizard.Controls.Add(tblLicense);
            tabControlWizard.Controls.Add(tblPrivacy);
            tabControlWizard.Controls.Add(tblOptions);
            tabControlWizard.Controls.Add(tblOldControls);
            tabControlWizard.Location = new System.Drawing.Point(3, 3);
            tabControlWizard.Name = "tabControlWizard";
            tabControlWizard.SelectedIndex = 0;
            tabControlWizard.Size = new System.Drawing.Size(464, 360);
            tabControlWizard.TabIndex = 0;
            // 
            // tblLanguage
            // 
            tblLanguage.Controls.Add(tblLayoutLanguage);
            tblLanguage.Location = new System.Drawing.Point(4, 29);
            tblLanguage.Name = "tblLanguage";
            tblLanguage.Padding = new Padding(3);
            tblLanguage.Size = new System.Drawing.Size(456, 327);
            tblLanguage.TabIndex = 0;
            tblLanguage.Text = "tblLanguage";
            tblLanguage.UseVisualStyleBackColor = true;
            // 
            // tblLayoutLanguage
            // 
            tblLayoutLanguage.AutoSize = true;
            tblLayoutLanguage.ColumnCount = 1;
            tblLayoutLanguage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblLayoutLanguage.Controls.Add(listBoxLang, 0, 1);
            tblLayoutLanguage.Controls.Add(lblLangSelection, 0, 0);
            tblLayoutLanguage.Controls.Add(lblLangOutdated, 0, 2);
            tblLayoutLanguage.Dock = DockStyle.Fill;
            tblLayoutLanguage.Location = new System.Drawing.Point(3, 3);
            tblLayoutLanguage.Name = "tblLayoutLanguage";
            tblLayoutLanguage.RowCount = 3;
            tblLayoutLanguage.RowStyles.Add(new RowStyle());
            tblLayoutLanguage.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblLayoutLanguage.RowStyles.Add(new RowStyle());
            tblLayoutLanguage.Size = new System.Drawing.Size(450, 321);
            tblLayoutLanguage.TabIndex = 0;
            // 
            // tblLicense
            // 
            tblLicense.BackColor = System.Drawing.Color.White;
            tblLicense.Controls.Add(tblLayoutLicense);
            tblLicense.Location = new System.Drawing.Point(4, 29);
            tblLicense.Name = "tblLicense";
            tblLicense.Padding = new Padding(3);
            tblLicense.Size = new System.Drawing.Size(456, 327);
            tblLicense.TabIndex = 1;
            tblLicense.Text = "tblLicense";
            // 
            // tblLayoutLicense
            // 
            tblLayoutLicense.AutoSize = true;
            tblLayoutLicense.ColumnCount = 1;
            tblLayoutLicense.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblLayoutLicense.Controls.Add(lblImportant, 0, 0);
            tblLayoutLicense.Controls.Add(chkAccept, 0, 2);
            tblLayoutLicense.Controls.Add(richLicense, 0, 1);
            tblLayoutLicense.Dock = DockStyle.Fill;
            tblLayoutLicense.Location = new System.Drawing.Point(3, 3);
            tblLayoutLicense.Name = "tblLayoutLicense";
            tblLayoutLicense.RowCount = 3;
            tblLayoutLicense.RowStyles.Add(new RowStyle());
            tblLayoutLicense.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblLayoutLicense.RowStyles.Add(new RowStyle());
            tblLayoutLicense.Size = new System.Drawing.Size(450, 321);
            tblLayoutLicense.TabIndex = 3;
            // 
            // tblPrivacy
            // 
            tblPrivacy.BackColor = System.Drawing.Color.White;
            tblPrivacy.Controls.Add(tblLayoutPrivacy);
            tblPrivacy.Location = new System.Drawing.Point(4, 29);
            tblPrivacy.Name = "tblPrivacy";
            tblPrivacy.Padding = new Padding(3);
            tblPrivacy.Size = new System.Drawing.Size(456, 327);
            tblPrivacy.TabIndex = 4;
            tblPrivacy.Text = "tblPrivacy";
            // 
            // tblLayoutPrivacy
            // 
            tblLayoutPrivacy.AutoSize = true;
            tblLayoutPrivacy.ColumnCount = 1;
            tblLayoutPrivacy.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblLayoutPrivacy.Controls.Add(chkAcceptPrivacy, 0, 2);
            tblLayoutPrivacy.Controls.Add(lblImportantPrivacy, 0, 0);
            tblLayoutPrivacy.Controls.Add(richPrivacy, 0, 1);
            tblLayoutPrivacy.Dock = DockStyle.Fill;
            tblLayoutPrivacy.Location = new System.Drawing.Point(3, 3);
            tblLayoutPrivacy.Name = "tblLayoutPrivacy";
            tblLayoutPrivacy.RowCount = 3;
            tblLayoutPrivacy.RowStyles.Add(new RowStyle());
            tblLayoutPrivacy.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tblLayoutPrivacy.RowStyles.Add(new RowStyle());
            tblLayoutPrivacy.Size = new System.Drawing.Size(450, 321);
            tblLayoutPrivacy.TabIndex = 6;
            // 
            // chkAcceptPrivacy
            // 
            chkAcceptPrivacy.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            chkAcceptPrivacy.AutoSize = true;
            chkAcceptPrivacy.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkAcceptPrivacy.Location = new System.Drawing.Point(3, 293);
            chkAcceptPrivacy.Name = "chkAcceptPrivacy";
            chkAcceptPrivacy.Ripple = false;
            chkAcceptPrivacy.Size = new System.Drawing.Size(314, 25);
            chkAcceptPrivacy.TabIndex = 2;
            chkAcceptPrivacy.Text = "I a&ccept and agree the license terms";
            chkAcceptPrivacy.UseVisualStyleBackColor = true;
            // 
            // lblImportantPrivacy
            // 
            lblImportantPrivacy.AutoSize = true;
            lblImportantPrivacy.Font = new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold);
            lblImportantPrivacy.Location = new System.Drawing.Point(3, 0);
            lblImportantPrivacy.Name = "lblImportantPrivacy";
            lblImportantPrivacy.Size = new System.Drawing.Size(421, 40);
            lblImportantPrivacy.TabIndex = 0;
            lblImportantPrivacy.Text = "IMPORTANT: By checking the checkbox below and clicking Accept, you accept the privacy policies.\r\n";
            // 
            // richPrivacy
            // 
            richPrivacy.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            richPrivacy.BackColor = System.Drawing.Color.White;
            richPrivacy.BorderStyle = BorderStyle.None;
            richPrivacy.Location = new System.Drawing.Point(3, 43);
            richPrivacy.Name = "richPrivacy";
            richPrivacy.ReadOnly = true;
            richPrivacy.Size = new System.Drawing.Size(444, 244);
            richPrivacy.TabIndex = 1;
            richPrivacy.Text = "Read content from README.PRIVACY.TXT file (inside doc folder)";
            // 
            // tblOptions
            // 
            tblOptions.BackColor = System.Drawing.Color.White;
            tblOptions.Controls.Add(tblLayoutOptions);
            tblOptions.Location = new System.Drawing.Point(4, 29);
            tblOptions.Name = "tblOptions";
            tblOptions.Padding = new Padding(3);
            tblOptions.Size = new System.Drawing.Size(456, 327);
            tblOptions.TabIndex = 2;
            tblOptions.Text = "tblOptions";
            // 
            // tblLayoutOptions
            // 
            tblLayoutOptions.AutoSize = true;
            tblLayoutOptions.ColumnCount = 2;
            tblLayoutOptions.ColumnStyles.Add(new ColumnStyle());
            tblLayoutOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblLayoutOptions.Controls.Add(lblGenericOptions, 0, 0);
            tblLayoutOptions.Controls.Add(flowLayoutPanel1, 0, 1);
            tblLayoutOptions.Controls.Add(rdbMenuStructureBase, 0, 2);
            tblLayoutOptions.Controls.Add(chkUpdatedVersion, 0, 4);
            tblLayoutOptions.Controls.Add(rdbMenuStructureAdvanced, 0, 3);
            tblLayoutOptions.Controls.Add(syPanel1, 1, 1);
            tblLayoutOptions.Dock = DockStyle.Fill;
            tblLayoutOptions.Location = new System.Drawing.Point(3, 3);
            tblLayoutOptions.Name = "tblLayoutOptions";
            tblLayoutOptions.RowCount = 5;
            tblLayoutOptions.RowStyles.Add(new RowStyle());
            tblLayoutOptions.RowStyles.Add(new RowStyle());
            tblLayoutOptions.RowStyles.Add(new RowStyle());
            tblLayoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tblLayoutOptions.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tblLayoutOptions.Size = new System.Drawing.Size(450, 321);
            tblLayoutOptions.TabIndex = 10;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.Controls.Add(lblMenuStructure);
            flowLayoutPanel1.Controls.Add(picInfoMenuStructure);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            flowLayoutPanel1.Margin = new Padding(0, 10, 0, 0);
            flowLayoutPanel1.MinimumSize = new System.Drawing.Size(200, 0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(200, 20);
            flowLayoutPanel1.TabIndex = 1;
            // 
            // lblMenuStructure
            // 
            lblMenuStructure.AutoSize = true;
            lblMenuStructure.Location = new System.Drawing.Point(3, 0);
            lblMenuStructure.Name = "lblMenuStructure";
            lblMenuStructure.Size = new System.Drawing.Size(107, 20);
            lblMenuStructure.TabIndex = 0;
            lblMenuStructure.Text = "Menu structure";
            // 
            // picInfoMenuStructure
            // 
            picInfoMenuStructure.Location = new System.Drawing.Point(116, 0);
            picInfoMenuStructure.Margin = new Padding(3, 0, 3, 0);
            picInfoMenuStructure.Name = "picInfoMenuStructure";
            picInfoMenuStructure.Size = new System.Drawing.Size(16, 16);
            picInfoMenuStructure.TabIndex = 4;
            picInfoMenuStructure.TabStop = false;
            // 
            // rdbMenuStructureBase
            // 
            rdbMenuStructureBase.AutoSize = true;
            rdbMenuStructureBase.Checked = true;
            rdbMenuStructureBase.Font = new System.Drawing.Font("Segoe UI", 10f);
            rdbMenuStructureBase.Location = new System.Drawing.Point(3, 73);
            rdbMenuStructureBase.Name = "rdbMenuStructureBase";
            rdbMenuStructureBase.Ripple = false;
            rdbMenuStructureBase.Size = new System.Drawing.Size(75, 30);
            rdbMenuStructureBase.TabIndex = 1;
            rdbMenuStructureBase.TabStop = true;
            rdbMenuStructureBase.Text = "Base";
            rdbMenuStructureBase.UseVisualStyleBackColor = true;
            // 
            // rdbMenuStructureAdvanced
            // 
            rdbMenuStructureAdvanced.AutoSize = true;
            rdbMenuStructureAdvanced.Font = new System.Drawing.Font("Segoe UI", 10f);
            rdbMenuStructureAdvanced.Location = new System.Drawing.Point(3, 109);
            rdbMenuStructureAdvanced.Name = "rdbMenuStructureAdvanced";
            rdbMenuStructureAdvanced.Ripple = false;
            rdbMenuStructureAdvanced.Size = new System.Drawing.Size(115, 30);
            rdbMenuStructureAdvanced.TabIndex = 2;
            rdbMenuStructureAdvanced.TabStop = true;
            rdbMenuStructureAdvanced.Text = "Advanced";
            rdbMenuStructureAdvanced.UseVisualStyleBackColor = true;
            // 
            // syPanel1
            // 
            syPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            syPanel1.BorderColor = System.Drawing.Color.FromArgb(132, 195, 255);
            syPanel1.BorderVisible = false;
            syPanel1.BorderWidth = 1;
            syPanel1.Controls.Add(picMenuStructureAdvanced);
            syPanel1.Controls.Add(picMenuStructureBase);
            syPanel1.GradientColor1 = System.Drawing.Color.FromArgb(244, 244, 244);
            syPanel1.GradientColor2 = System.Drawing.Color.FromArgb(220, 225, 229);
            syPanel1.HasBackgroundImage = false;
            syPanel1.Location = new System.Drawing.Point(200, 40);
            syPanel1.Margin = new Padding(0);
            syPanel1.Name = "syPanel1";
            tblLayoutOptions.SetRowSpan(syPanel1, 3);
            syPanel1.Size = new System.Drawing.Size(250, 173);
            syPanel1.TabIndex = 3;
            // 
            // picMenuStructureAdvanced
            // 
            picMenuStructureAdvanced.Image = (System.Drawing.Image)resources.GetObject("picMenuStructureAdvanced.Image");
            picMenuStructureAdvanced.Location = new System.Drawing.Point(102, 47);
            picMenuStructureAdvanced.Name = "picMenuStructureAdvanced";
            picMenuStructureAdvanced.Size = new System.Drawing.Size(150, 159);
            picMenuStructureAdvanced.TabIndex = 9;
            picMenuStructureAdvanced.TabStop = false;
            // 
            // picMenuStructureBase
            // 
            picMenuStructureBase.Image = (System.Drawing.Image)resources.GetObject("picMenuStructureBase.Image");
            picMenuStructureBase.Location = new System.Drawing.Point(3, 3);
            picMenuStructureBase.Name = "picMenuStructureBase";
            picMenuStructureBase.Size = new System.Drawing.Size(150, 126);
            picMenuStructureBase.TabIndex = 9;
            picMenuStructureBase.TabStop = false;
            // 
            // tblOldControls
            // 
            tblOldControls.BackColor = System.Drawing.Color.White;
            tblOldControls.Controls.Add(pnlThemeExample);
            tblOldControls.Controls.Add(lblFontSize);
            tblOldControls.Controls.Add(trackBarFontSize);
            tblOldControls.Controls.Add(chkEnableStartMenuButton);
            tblOldControls.Controls.Add(chkBackupConfiguration);
            tblOldControls.Controls.Add(chkEnableGestures);
            tblOldControls.Controls.Add(chkEnableShortcut);
            tblOldControls.Location = new System.Drawing.Point(4, 29);
            tblOldControls.Name = "tblOldControls";
            tblOldControls.Size = new System.Drawing.Size(456, 327);
            tblOldControls.TabIndex = 3;
            tblOldControls.Text = "tblOldControls";
            // 
            // pnlThemeExample
            // 
            pnlThemeExample.BackgroundImageLayout = ImageLayout.None;
            pnlThemeExample.BorderColor = System.Drawing.Color.Silver;
            pnlThemeExample.BorderVisible = true;
            pnlThemeExample.BorderWidth = 1;
            pnlThemeExample.Controls.Add(pnlThemeImagesExample);
            pnlThemeExample.Controls.Add(lblThemeExampleItem2);
            pnlThemeExample.Controls.Add(lblThemeExampleItem1);
            pnlThemeExample.Controls.Add(lblThemeExampleTitle);
            pnlThemeExample.Controls.Add(lblThemeExampleSeparator);
            pnlThemeExample.GradientColor1 = System.Drawing.Color.White;
            pnlThemeExample.GradientColor2 = System.Drawing.Color.White;
            pnlThemeExample.HasBackgroundImage = false;
            pnlThemeExample.Location = new System.Drawing.Point(19, 44);
            pnlThemeExample.Name = "pnlThemeExample";
            pnlThemeExample.Size = new System.Drawing.Size(121, 77);
            pnlThemeExample.TabIndex = 18;
            pnlThemeExample.Visible = false;
            // 
            // pnlThemeImagesExample
            // 
            pnlThemeImagesExample.BorderColor = System.Drawing.Color.Silver;
            pnlThemeImagesExample.BorderStyle = BorderStyle.FixedSingle;
            pnlThemeImagesExample.BorderVisible = true;
            pnlThemeImagesExample.BorderWidth = 1;
            pnlThemeImagesExample.GradientColor1 = System.Drawing.Color.FromArgb(244, 244, 244);
            pnlThemeImagesExample.GradientColor2 = System.Drawing.Color.FromArgb(220, 225, 229);
            pnlThemeImagesExample.HasBackgroundImage = false;
            pnlThemeImagesExample.Location = new System.Drawing.Point(0, 0);
            pnlThemeImagesExample.Name = "pnlThemeImagesExample";
            pnlThemeImagesExample.Size = new System.Drawing.Size(18, 77);
            pnlThemeImagesExample.TabIndex = 0;
            // 
            // lblThemeExampleItem2
            // 
            lblThemeExampleItem2.BackColor = System.Drawing.Color.Transparent;
            lblThemeExampleItem2.Location = new System.Drawing.Point(30, 53);
            lblThemeExampleItem2.Margin = new Padding(3, 4, 0, 0);
            lblThemeExampleItem2.Name = "lblThemeExampleItem2";
            lblThemeExampleItem2.Size = new System.Drawing.Size(81, 20);
            lblThemeExampleItem2.TabIndex = 0;
            lblThemeExampleItem2.Text = "Item 2";
            // 
            // lblThemeExampleItem1
            // 
            lblThemeExampleItem1.BackColor = System.Drawing.Color.Transparent;
            lblThemeExampleItem1.Location = new System.Drawing.Point(30, 30);
            lblThemeExampleItem1.Margin = new Padding(3, 4, 0, 0);
            lblThemeExampleItem1.Name = "lblThemeExampleItem1";
            lblThemeExampleItem1.Size = new System.Drawing.Size(81, 20);
            lblThemeExampleItem1.TabIndex = 0;
            lblThemeExampleItem1.Text = "Item 1";
            // 
            // lblThemeExampleTitle
            // 
            lblThemeExampleTitle.BackColor = System.Drawing.Color.Transparent;
            lblThemeExampleTitle.Location = new System.Drawing.Point(30, 3);
            lblThemeExampleTitle.Margin = new Padding(3, 6, 0, 0);
            lblThemeExampleTitle.Name = "lblThemeExampleTitle";
            lblThemeExampleTitle.Size = new System.Drawing.Size(81, 20);
            lblThemeExampleTitle.TabIndex = 0;
            lblThemeExampleTitle.Text = "Title";
            // 
            // lblThemeExampleSeparator
            // 
            lblThemeExampleSeparator.BackColor = System.Drawing.Color.Transparent;
            lblThemeExampleSeparator.Location = new System.Drawing.Point(23, 13);
            lblThemeExampleSeparator.Margin = new Padding(3, 6, 0, 0);
            lblThemeExampleSeparator.Name = "lblThemeExampleSeparator";
            lblThemeExampleSeparator.Size = new System.Drawing.Size(77, 15);
            lblThemeExampleSeparator.TabIndex = 0;
            lblThemeExampleSeparator.Text = "______________";
            // 
            // lblFontSize
            // 
            lblFontSize.AutoSize = true;
            lblFontSize.Location = new System.Drawing.Point(15, 21);
            lblFontSize.Name = "lblFontSize";
            lblFontSize.Size = new System.Drawing.Size(189, 20);
            lblFontSize.TabIndex = 17;
            lblFontSize.Text = "Set your preferred font size";
            lblFontSize.Visible = false;
            // 
            // trackBarFontSize
            // 
            trackBarFontSize.AutoSize = false;
            trackBarFontSize.BackColor = System.Drawing.Color.White;
            trackBarFontSize.LargeChange = 1;
            trackBarFontSize.Location = new System.Drawing.Point(12, 127);
            trackBarFontSize.Margin = new Padding(0, 10, 0, 0);
            trackBarFontSize.Maximum = 4;
            trackBarFontSize.Name = "trackBarFontSize";
            trackBarFontSize.Size = new System.Drawing.Size(134, 20);
            trackBarFontSize.TabIndex = 19;
            trackBarFontSize.TickStyle = TickStyle.None;
            trackBarFontSize.Value = 2;
            trackBarFontSize.Visible = false;
            // 
            // chkEnableStartMenuButton
            // 
            chkEnableStartMenuButton.AutoSize = true;
            chkEnableStartMenuButton.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableStartMenuButton.Checked = true;
            chkEnableStartMenuButton.CheckState = CheckState.Checked;
            chkEnableStartMenuButton.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkEnableStartMenuButton.Location = new System.Drawing.Point(18, 261);
            chkEnableStartMenuButton.Name = "chkEnableStartMenuButton";
            chkEnableStartMenuButton.Ripple = false;
            chkEnableStartMenuButton.Size = new System.Drawing.Size(288, 25);
            chkEnableStartMenuButton.TabIndex = 16;
            chkEnableStartMenuButton.Text = "Enable Start menu button replacer";
            chkEnableStartMenuButton.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableStartMenuButton.UseVisualStyleBackColor = true;
            chkEnableStartMenuButton.Visible = false;
            // 
            // chkBackupConfiguration
            // 
            chkBackupConfiguration.AutoSize = true;
            chkBackupConfiguration.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkBackupConfiguration.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkBackupConfiguration.Location = new System.Drawing.Point(18, 209);
            chkBackupConfiguration.Name = "chkBackupConfiguration";
            chkBackupConfiguration.Ripple = false;
            chkBackupConfiguration.Size = new System.Drawing.Size(224, 25);
            chkBackupConfiguration.TabIndex = 14;
            chkBackupConfiguration.TabStop = false;
            chkBackupConfiguration.Text = "Backup configuration files";
            chkBackupConfiguration.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkBackupConfiguration.UseVisualStyleBackColor = true;
            chkBackupConfiguration.Visible = false;
            // 
            // chkEnableGestures
            // 
            chkEnableGestures.AutoSize = true;
            chkEnableGestures.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableGestures.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkEnableGestures.Location = new System.Drawing.Point(18, 235);
            chkEnableGestures.Name = "chkEnableGestures";
            chkEnableGestures.Ripple = false;
            chkEnableGestures.Size = new System.Drawing.Size(219, 25);
            chkEnableGestures.TabIndex = 15;
            chkEnableGestures.TabStop = false;
            chkEnableGestures.Text = "Enable gestures manager";
            chkEnableGestures.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableGestures.UseVisualStyleBackColor = true;
            chkEnableGestures.Visible = false;
            // 
            // chkEnableShortcut
            // 
            chkEnableShortcut.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            chkEnableShortcut.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableShortcut.Checked = true;
            chkEnableShortcut.CheckState = CheckState.Checked;
            chkEnableShortcut.Font = new System.Drawing.Font("Segoe UI", 10f);
            chkEnableShortcut.Location = new System.Drawing.Point(11, 168);
            chkEnableShortcut.Name = "chkEnableShortcut";
            chkEnableShortcut.Ripple = false;
            chkEnableShortcut.Size = new System.Drawing.Size(5242, 34);
            chkEnableShortcut.TabIndex = 13;
            chkEnableShortcut.Text = "Enable shortcuts manager\r\nDefault for SyMenu CTRL+F1, default for search SHIFT+CTRL+F1";
            chkEnableShortcut.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            chkEnableShortcut.UseVisualStyleBackColor = true;
            chkEnableShortcut.Visible = false;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(tabControlWizard, 0, 0);
            tableLayoutPanel1.Controls.Add(btnNext, 0, 1);
            tableLayoutPanel1.Controls.Add(btnExit, 1, 1);
            tableLayoutPanel1.Location = new System.Drawing.Point(12, 52);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(470, 397);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // FormLicense
            // 
            BackgroundImageLayout = ImageLayout.None;
            ClientSize = new System.Drawing.Size(494, 461);
            Controls.Add(tableLayoutPanel1);
            MinimumSize = new System.Drawing.Size(494, 461);
            Name = "FormLicense";
            ShowInTaskbar = true;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SyMenu License Agreement";
            tabControlWizard.ResumeLayout(false);
            tblLanguage.ResumeLayout(false);
            tblLanguage.PerformLayout();
            tblLayoutLanguage.ResumeLayout(false);
            tblLayoutLanguage.PerformLayout();
            tblLicense.ResumeLayout(false);
            tblLicense.PerformLayout();
            tblLayoutLicense.ResumeLayout(false);
            tblLayoutLicense.PerformLayout();
            tblPrivacy.ResumeLayout(false);
            tblPrivacy.PerformLayout();
            tblLayoutPrivacy.ResumeLayout(false);
            tblLayoutPrivacy.PerformLayout();
            tblOptions.ResumeLayout(false);
            tblOptions.PerformLayout();
            tblLayoutOptions.ResumeLayout(false);
            tblLayoutOptions.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoMenuStructure).EndInit();
            syPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picMenuStructureAdvanced).EndInit();
            ((System.ComponentModel.ISupportInitialize)picMenuStructureBase).EndInit();
            tblOldControls.ResumeLayout(false);
            tblOldControls.PerformLayout();
            pnlThemeExample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)trackBarFontSize).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

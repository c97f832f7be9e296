/*
 * Builds and wires up the window that manages portable suites and their programs. The constructor
 * must call InitializeComponent first; it then creates the brushes, restores the saved size and
 * position, attaches every grid, button and link handler, builds the two context menus, adds a tab
 * per custom suite, selects the start tab and translates the text. Load resets the form and
 * applies fonts, and Shown then runs the tab-selection handler so the selected suite's content
 * loads once the window is visible. Resize keeps the last form size in a field so it can tell
 * width changes apart from height-only changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Security;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Services;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu;

public partial class FormSPSMain : SyForm
{
    #region Contextual menu
    private readonly string _Newline = Environment.NewLine;
    /// <summary>
    /// Instance flag read by the item menu's Closing handling; it starts false, so the menu closes
    /// normally until something sets it.
    /// </summary>
    private bool contextualMenuForItemExecutionAvoidClosing = false;
    private ContextMenuStrip contextualMenuForItemExecution;
    private ContextMenuStrip contextualMenuForColumnHiding;
    /// <summary>
    /// Filled in the constructor from the saved configuration list of hidden grid columns.
    /// </summary>
    private SPSDataGridHiddenColumnList dataGridHiddenColumnList;
    /// <summary>
    /// Starts at -1, meaning no row index has been recorded yet.
    /// </summary>
    private int _GridSPSLastRowChecked = -1;
    /// <summary>
    /// Constant copies of the column positions, so the checkbox and status columns are found by
    /// position rather than by name.
    /// </summary>
    private const int _GridSPSColumnIndexForCheckbox = DataGridViewColumnsOrder.IsChecked;
    private const int _GridSPSColumnIndexForStatus = DataGridViewColumnsOrder.Status;
    #endregion
    #region Colors, brushes...
    private Color _ColorGreen = Color.FromArgb(127, 153, 108);
    private Color _ColorBlue = Color.FromArgb(58, 123, 196);
    private Color _ColorBlueLight = Color.FromArgb(143, 194, 239);
    private Color _ColorRed = Color.FromArgb(186, 71, 63);
    private Color _ColorGray = Color.Gray;
    private Color _ColorWhite = Color.White;
    /// <summary>
    /// New and updated rows use the same background value, so the two kinds of row look alike.
    /// </summary>
    private Color _ColorRowBackgroundNewSPS = Color.FromArgb(213, 228, 242);
    private Color _ColorRowBackgroundUpdatedSPS = Color.FromArgb(213, 228, 242);
    /// <summary>
    /// The four brushes are built from the matching colors in the constructor, before any painting
    /// handler is attached.
    /// </summary>
    private Brush _BrushRed;
    private Brush _BrushGreen;
    private Brush _BrushBlue;
    private Brush _BrushBlueLight;
    /// <summary>
    /// Static, so its value is shared by every instance of this form and stays set when the form is
    /// closed and opened again in the same process.
    /// </summary>
    private static bool _SyMenuNewVersionChecked = false;
    /// <summary>
    /// Starts at 0x0, so the first Resize with any non-zero width counts as a width change.
    /// </summary>
    private Size _CurrentFormSize = new Size();
    /// <summary>
    /// Stays null when the constructor gets a null callback, because the constructor returns before
    /// assigning it.
    /// </summary>
    private AppDelegate.CallbackFromSecondaryThread _ForceRefreshDelegate;
    private string _CurrentSuiteName = null;
    private bool _CurrentSuiteIsNative = true;
    #endregion

    private bool _GridSPSIsSuspended = false;
    private bool _SearchIsSuspended = false;
    /// <summary>
    /// Defaults to true and is replaced in the constructor by the value from
    /// SPSInstanceService.IsWriteEnabled.
    /// </summary>
    private bool IsMediaWritable = true;

    #region Form controls
    private IContainer components = null;
    private SyTabControl tabControlSuites;
    private TabPage tabSyMenu;
    private DataGridView dataGridSPSPrograms;
    private Label lblNoProgramAvailableSyMenu;
    private RichTextBox txtDescription;
    private SyToolTip toolTip1;
    private TableLayoutPanel tableLayoutItemDetails;
    private PictureBox picProgramDetail;
    private TabPage tabNirSoft;
    private SplitContainer splitProgramsAndFilters;
    private SplitContainer splitGridAndData;
    private SyMaterialButton btnMultiProgram;
    private Label lblWaitLoading;
    private SyMaterialButton btnEmptyTrash;
    private SyTextbox txtTitle;
    private SyFlowLayoutPanel pnlStatusBar;
    private SyMaterialButton btnUpdateDefinitions;
    private PictureBox picAppOnlineWorking;
    private TableLayoutPanel tableLayoutMain;
    private TabPage tabAddRemoteSuite;
    private SyTextbox txtRemoteSuiteUrl;
    private SyMaterialButton btnRemoteSuiteAdd;
    private Label lblRemoteSuiteUrl;
    private Label lblRemoteSuiteName;
    private Label lblRemoteSuiteTitle;
    private SyTableLayoutPanel tableLayoutRemoteSuite;
    private ErrorProvider errorProvider1;
    private Label lblRemoteSuiteDescription;
    private Label lblRemoteSuiteNameJson;
    private Label lblRemoteSuiteDescriptionJson;
    private SyMaterialButton btnRemoteSuiteSave;
    private Label lblDefinitionDate;
    private SyCheckBox chkAutoTrash;
    private SplitContainer splitSPSGrids;
    private SyListView listViewSPSActionPlan;
    private SySPSSearch searchTools;
    private SyTableLayoutPanel syTableLayoutPanel1;
    private SyTableLayoutPanel syTableInstallSection;
    private SyMaterialButton btnExit;
    private SyTableLayoutPanel tableLayoutDefinitionDate;
    private SyMaterialButton btnSingleRemove;
    private SyMaterialButton btnSingleUpdate;
    private SyMaterialButton btnSingleAdd;
    private SyPanel pnlInfoIcons;
    private SyPictureBox picInfoSPS;
    private FlowLayoutPanel flowLayoutPanelSPSProperties;
    private SyLinkLabel lblLinkVirusTotalReport;
    private RichTextBox txtLicense;
    private SyCheckBox chkLicense;
    private SyTextbox txtSPSPublisher;
    private SyTextbox txtPublisher;
    private Label lblRelease;
    private SyLinkLabel lblLinkPublisher;
    private Label lblPublisher;
    private SyLinkLabel lblLinkSPSPublisher;
    private Label lblSPSPublisher;
    private SyPictureBox picVirusTotalLogo;
    private Label lblVirusTotalDetection;
    private SyFlowLayoutPanel syFlowLayoutPanel1;
    private SyFlowLayoutPanel flowContactReviewer;
    private SyFlowLayoutPanel flowAppPublisher;
    private SyButtonRadioButton rdbInstallInSuite;
    private SyMaterialButton btnAddHashtag;
    private SyButtonRadioButton rdbInstallInSuiteAndFolder;
    private SyButtonRadioButton rdbInstallInRoot;
    private SyButtonRadioButton rdbInstallInFolder;
    private SyLinkLabel lblLinkDownload;
    private SyLinkLabel lblLinkDependency;
    private SyLinkLabel lblLinkStealth;
    private SyLinkLabel lblLinkNotes;
    private SyLinkLabel lblLinkLogout;
    #endregion

    /// <summary>
    /// Chains with the updatable filter off and tab index 0, so the first tab ends up selected
    /// whenever at least one tab exists.
    /// </summary>
    public FormSPSMain(AppDelegate.CallbackFromSecondaryThread refresh) : this(refresh, false, 0) { }
    /// <summary>
    /// Starts the main portable suite form
    /// </summary>
    /// <param name="refresh">A function to refresh the list of items</param>
    /// <param name="activateFilterUpdatable">To active the specific library filter (item "updatable" for example)</param>
    /// <returns>Nothing (void)</returns>
    public FormSPSMain(AppDelegate.CallbackFromSecondaryThread refresh, bool activateFilterUpdatable, int activeSuiteTabCounter)
    {
        // Must run first, because every later line uses controls that InitializeComponent creates.
        InitializeComponent();
        _BrushRed = new SolidBrush(this._ColorRed);
        _BrushGreen = new SolidBrush(this._ColorGreen);
        _BrushBlue = new SolidBrush(this._ColorBlue);
        _BrushBlueLight = new SolidBrush(this._ColorBlueLight);
        // With a null callback the constructor stops here: the brushes exist, but no handlers,
        // suite tabs, saved size or translation are set up.
        if (refresh == null) return;
        _ForceRefreshDelegate = refresh;

        if (activateFilterUpdatable)
        {
            // The search handler is attached only further down, so setting this text cannot reach
            // searchTools_OnSearchItem through OnSearchItem.
            searchTools.SetSearchText(":update");
        }

        // Increase size
        Size = MinimumSize;
        var currentForm = ConfigurationHelper.GetCurrentGenericFormLocationAndSize("formSPSMain");
        if (currentForm is { Size: not null }) Size = currentForm.Size.Value;
        // Setup default location to center of parent form
        if (currentForm is { Location: not null })
        {
            // Manual start position is needed so Windows Forms uses the stored Location instead of
            // placing the window itself when it is shown.
            StartPosition = FormStartPosition.Manual;
            this.Location = currentForm.Location.Value;
        }

        this.DoubleBuffered = true;

        tabControlSuites.Tag = false;

        txtSPSPublisher.BorderStyle = BorderStyle.None;
        txtPublisher.BorderStyle = BorderStyle.None;
        txtTitle.BorderStyle = BorderStyle.None;
        picAppOnlineWorking.Image = AppImageService.Instance.ProgressIndicatorGreenAnimated;
        picAppOnlineWorking.Visible = false;

        lblLinkNotes.Image = AppIconService.Instance.Note.ToBitmapSafe();
        lblLinkDownload.Image = AppIconService.Instance.Download.ToBitmapSafe();
        picInfoSPS.Image = AppIconService.Instance.SPSFile.ToBitmapSafe();
        lblLinkDependency.Image = AppIconService.Instance.Dependency.ToBitmapSafe();
        lblLinkStealth.Image = AppIconService.Instance.Stealth.ToBitmapSafe();
        picVirusTotalLogo.Image = AppIconService.Instance.VirusTotal.ToBitmapSafe();

        errorProvider1.Icon = AppIconService.Instance.Error;
        // A negative padding draws the error icon 20 pixels back inside the URL textbox rather
        // than beside it.
        errorProvider1.SetIconPadding(txtRemoteSuiteUrl, -20);

        btnUpdateDefinitions.Image = AppIconService.Instance.Reload.ToBitmapSafe();
        btnUpdateDefinitions.Click += BtnUpdateDefinitions_Click;

        btnEmptyTrash.Click += BtnEmptyTrash_Click;
        this.searchTools.OnSearchItem += searchTools_OnSearchItem;

        chkAutoTrash.Checked = ConfigurationHelper.SPSAutoCleanTrash;
        // The trash button image shows the auto-clean setting; the handler below sets it again on
        // every change so the two stay in step.
        btnEmptyTrash.Image = ConfigurationHelper.SPSAutoCleanTrash ? AppIconService.Instance.TrashAuto.ToBitmapSafe() : AppIconService.Instance.Trash.ToBitmapSafe();
        chkAutoTrash.CheckedChanged += delegate (object a, EventArgs b)
        {
            // Each toggle writes straight to the configuration, with no separate save step.
            ConfigurationHelper.SPSAutoCleanTrash = chkAutoTrash.Checked;
            btnEmptyTrash.Image = ConfigurationHelper.SPSAutoCleanTrash ? AppIconService.Instance.TrashAuto.ToBitmapSafe() : AppIconService.Instance.Trash.ToBitmapSafe();
        };

        tableLayoutItemDetails.Visible = false;
        rdbInstallInFolder.Checked = ConfigurationHelper.SPSInstallInFolder;
        rdbInstallInRoot.Checked = !ConfigurationHelper.SPSInstallInFolder;
        rdbInstallInFolder.CheckedChanged += RdbInstall_CheckedChanged;
        rdbInstallInRoot.CheckedChanged += RdbInstall_CheckedChanged;
        rdbInstallInSuite.CheckedChanged += RdbInstall_CheckedChanged;
        rdbInstallInSuiteAndFolder.CheckedChanged += RdbInstall_CheckedChanged;
        // RdbInstall_CheckedChanged must therefore cope with a null sender and null event args.
        RdbInstall_CheckedChanged(null, null);
        btnAddHashtag.Image = ConfigurationHelper.SPSAddHashtagsToDescription ? AppIconService.Instance.Hashtag.ToBitmapSafe() : AppIconService.Instance.HashtagDisabled.ToBitmapSafe();
        btnSingleRemove.Image = AppIconService.Instance.Remove.ToBitmapSafe();
        btnSingleUpdate.Image = AppIconService.Instance.SPSGetFromCloud.ToBitmapSafe();
        btnSingleAdd.Image = AppIconService.Instance.SPSGetFromCloud.ToBitmapSafe();
        btnSingleAdd.Click += this.btnAddProgram_Click;
        btnSingleUpdate.Click += this.btnUpdateProgram_Click;
        btnSingleRemove.Click += this.btnRemoveProgram_Click;
        // The built-in tabs carry fixed tag strings; custom suite tabs added below carry their
        // suite name as the tag.
        tabSyMenu.Tag = "SyMenuSuite";
        tabNirSoft.Tag = "NirSoftSuite";
        listViewSPSActionPlan.MouseMove += ListViewSPSActionPlan_MouseMove;
        listViewSPSActionPlan.Columns.Add("Icon");
        listViewSPSActionPlan.Columns.Add("Text");
        // DataGridView.DoubleBuffered is protected, so it is set through reflection with NonPublic
        // binding to turn on buffered painting for the grid.
        Type dgvType = dataGridSPSPrograms.GetType();
        PropertyInfo pi = dgvType.GetProperty("DoubleBuffered",
            BindingFlags.Instance | BindingFlags.NonPublic);
        pi.SetValue(dataGridSPSPrograms, true, null);
        FormClosing += FormSPSMain_FormClosing;
        Load += FormSPSMain_Load;
        Shown += FormSPSMain_Shown;
        this.tabControlSuites.SelectedIndexChanged += TabControlSuites_SelectedIndexChanged;
        this.dataGridSPSPrograms.RowPrePaint += GridSPSPrograms_RowPrePaint;
        this.dataGridSPSPrograms.GotFocus += DataGridSPSPrograms_GotFocus;
        this.dataGridSPSPrograms.CellPainting += GridSPSPrograms_CellPainting;
        this.dataGridSPSPrograms.MouseUp += GridSPSPrograms_MouseUp;
        this.dataGridSPSPrograms.KeyUp += GridSPSPrograms_KeyUp;
        this.dataGridSPSPrograms.CellMouseEnter += GridSPSPrograms_CellMouseEnter;
        this.dataGridSPSPrograms.CellMouseLeave += GridSPSPrograms_CellMouseLeave;
        this.btnAddHashtag.Click += BtnAddHashtag_Click;
        // The cursor is changed on the whole form, not on the picture box, and it is set back to
        // the arrow on leave.
        this.picInfoSPS.MouseHover += delegate (object sender, EventArgs args) { Cursor = Cursors.Hand; };
        this.picInfoSPS.MouseLeave += delegate (object sender, EventArgs args) { Cursor = Cursors.Arrow; };
        this.lblLinkPublisher.EnableCopyOnRightClick = true;
        this.lblLinkSPSPublisher.EnableCopyOnRightClick = true;
        this.lblLinkVirusTotalReport.EnableCopyOnRightClick = true;
        this.lblLinkDownload.EnableCopyOnRightClick = true;
        this.lblLinkNotes.EnableCopyOnRightClick = true;
        this.lblLinkStealth.EnableCopyOnRightClick = true;
        this.lblLinkDependency.EnableCopyOnRightClick = true;
        this.picInfoSPS.Click += PicInfoSPS_Click;
        this.lblLinkLogout.Click += LblLinkLogout_Click;
        lblLinkLogout.Image = AppIconService.Instance.UserLogout.ToBitmapSafe();

        #region Contextual menu
        contextualMenuForItemExecution = new ContextMenuStrip();
        contextualMenuForItemExecution.Closing += contextualMenuForItemExecution_Closing;
        // The item menu opens with a gray item that has empty text, followed by a separator; no
        // text is set for it here.
        contextualMenuForItemExecution.Items.Add(new ToolStripMenuItem("", null) {ForeColor = this._ColorGray});
        // Separators are built with toolStripDisabled_MouseDown as their mouse-down handler.
        contextualMenuForItemExecution.Items.Add(new SyToolStripSeparator(toolStripDisabled_MouseDown));
        contextualMenuForItemExecution.Items.Add(LangHelper.FormTaskBar_Action_Run, AppIconService.Instance.Run.ToBitmapSafe(), toolStripExecuteItem);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormTaskBar_Action_OpenFolder, AppIconService.Instance.ClosedFolderMenu.ToBitmapSafe(), toolStripOpenFolderItem);
        contextualMenuForItemExecution.Items.Add(new SyToolStripSeparator(toolStripDisabled_MouseDown));
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_AddProgramOnline, AppIconService.Instance.SPSGetFromCloud.ToBitmapSafe(), btnAddProgram_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_AddProgramOffline, AppIconService.Instance.SPSGetFromLocal.ToBitmapSafe(), btnAddFromFile_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_UpdateProgramOnline, AppIconService.Instance.SPSGetFromCloud.ToBitmapSafe(), btnUpdateProgram_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_UpdateProgramOffline, AppIconService.Instance.SPSGetFromLocal.ToBitmapSafe(), btnUpdateFromFile_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_UpdateProgramSkipVersion, AppIconService.Instance.SPSSkipVersion.ToBitmapSafe(), btnSkipUpdate_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_ForceUpdateOnline, AppIconService.Instance.SPSGetFromCloud.ToBitmapSafe(), btnForceUpdateProgram_Click);
        contextualMenuForItemExecution.Items.Add(LangHelper.FormSPS_btnRemoveProgram, AppIconService.Instance.Remove.ToBitmapSafe(), btnRemoveProgram_Click);
        contextualMenuForColumnHiding = new ContextMenuStrip();
        contextualMenuForColumnHiding.Items.Add(LangHelper.FormSPS_DataGridHideColumn, AppIconService.Instance.Hide.ToBitmapSafe(), contextHideColumnClick);
        contextualMenuForColumnHiding.Items.Add(LangHelper.FormSPS_DataGridHideColumnReset, AppIconService.Instance.Reload.ToBitmapSafe(), contextHideColumnReset);
        // The checkbox column index is passed in with the saved list when the hidden-column list
        // is rebuilt.
        dataGridHiddenColumnList = SPSDataGridHiddenColumnList.SPSColumnHidrateList(ConfigurationHelper.SPSDataGridHiddenColumns, _GridSPSColumnIndexForCheckbox);
        #endregion

        this.IsMediaWritable = SPSInstanceService.IsWriteEnabled;

        // Load custom suites (built-in or created by user in this device)
        List<SPSSuiteBase> customSuites = SPSInstanceService.GetCustomSuites();
        // Remove remote connection tab (if exists)
        tabAddRemoteSuite.ToolTipText = LangHelper.FormSPS_SPSRemoteSuiteTitle;
        // The remote-suite tab is taken out of the tab collection; its tooltip is set just before,
        // so the text is ready if the page is added again.
        tabControlSuites.TabPages.Remove(tabAddRemoteSuite);
        // Each custom suite becomes a new page at the end of the tab collection, with the suite
        // name as both its text and its tag.
        foreach (SPSSuiteBase suite in customSuites)
        {
            var tabPage = new TabPage(suite.Name);
            tabPage.Tag = suite.Name;
            tabControlSuites.TabPages.Add(tabPage);
            try
            {
                // The name is lowered before comparing, so any casing matches. Count - 1 is the
                // index of the page just added: for example, with 2 pages present the new page
                // makes 3, and index 2 is recorded for strikeout.
                if (suite.Name.ToLower() == "sysinternalssuite")
                {
                    tabControlSuites.TabPageIndexStrikeout.Add(tabControlSuites.TabPages.Count - 1);
                    tabPage.Text = "Sysinternals Suite"; // Restore original name
                    tabPage.ToolTipText = LangHelper.FormSPS_SPSRightClickToDeleteSuite;
                    tabControlSuites.ShowToolTips = true;
                    // The right-click handler is attached only inside this branch, so it is wired
                    // only when a matching suite exists.
                    this.tabControlSuites.MouseClick += TabControlSuites_MouseClick;
                }
            }
            catch { }
        }

        // These four controls are tagged true before RemoteSuiteTabControlsVisibility(false) is
        // called.
        lblRemoteSuiteTitle.Tag = true;
        lblRemoteSuiteUrl.Tag = true;
        txtRemoteSuiteUrl.Tag = true;
        btnRemoteSuiteAdd.Tag = true;
        RemoteSuiteTabControlsVisibility(false);

        // Out-of-range values, whether negative or at least TabCount, leave the current selection
        // alone; for example, 5 with 4 tabs changes nothing.
        if (activeSuiteTabCounter >= 0 && activeSuiteTabCounter < tabControlSuites.TabCount)
        {
            this.tabControlSuites.SelectedIndex = activeSuiteTabCounter;
        }

        // Runs last, after all suite tabs and menus exist, so it can reach all of them.
        Translate();
    }

    /// <summary>
    /// On Load the form is reset first, and the toolbar is then sized with true passed as its
    /// argument, before fonts are applied and the form is repainted.
    /// </summary>
    private void FormSPSMain_Load(object sender, EventArgs e)
    {
        ResetForm();
        this.ResizeFreeSpaceToolbar(true);
        txtTitle.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormPortableSuiteAppShortcut, EnumFontAttributes.Bold);
        lblRemoteSuiteTitle.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormPortableSuiteAppShortcut, EnumFontAttributes.Regular);
        lblRemoteSuiteUrl.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormPortableSuiteAppShortcut, EnumFontAttributes.Regular);
        lblRemoteSuiteName.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormPortableSuiteAppShortcut, EnumFontAttributes.Regular);
        lblRemoteSuiteDescription.Font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.FormPortableSuiteAppShortcut, EnumFontAttributes.Regular);
        this.Refresh();
    }

    private void FormSPSMain_Shown(object sender, EventArgs e)
    {
        // Calls the tab-selection handler directly with null arguments, so the selected suite's
        // content loads after the form is shown even when the index never changed.
        TabControlSuites_SelectedIndexChanged(null, null);
    }

    /// <summary>
    /// Only a change in width recomputes the toolbar. For example, going from 800x600 to 800x700
    /// skips it, while going to 900x700 runs it; the size is stored in every case for the next
    /// comparison.
    /// </summary>
    private void FormSPSMain_Resize(object sender, EventArgs e)
    {
        if (_CurrentFormSize.Width != Size.Width) this.ResizeFreeSpaceToolbar();
        _CurrentFormSize = Size;
    }
}

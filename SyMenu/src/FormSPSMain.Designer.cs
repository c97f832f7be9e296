using System.Drawing;
using System.Windows.Forms;
using SyMenu.Controls;

namespace SyMenu
{
    public partial class FormSPSMain : SyForm
    {
        #region Form designer

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSPSMain));
            toolTip1 = new SyToolTip(components);
            btnUpdateDefinitions = new SyMaterialButton();
            chkAutoTrash = new SyCheckBox();
            btnEmptyTrash = new SyMaterialButton();
            lblDefinitionDate = new Label();
            picAppOnlineWorking = new PictureBox();
            tableLayoutMain = new TableLayoutPanel();
            splitProgramsAndFilters = new SplitContainer();
            splitGridAndData = new SplitContainer();
            tabControlSuites = new SyTabControl();
            tabSyMenu = new TabPage();
            splitSPSGrids = new SplitContainer();
            lblNoProgramAvailableSyMenu = new Label();
            lblWaitLoading = new Label();
            dataGridSPSPrograms = new DataGridView();
            syTableInstallSection = new SyTableLayoutPanel();
            listViewSPSActionPlan = new SyListView();
            rdbInstallInSuite = new SyButtonRadioButton();
            rdbInstallInRoot = new SyButtonRadioButton();
            rdbInstallInFolder = new SyButtonRadioButton();
            rdbInstallInSuiteAndFolder = new SyButtonRadioButton();
            btnAddHashtag = new SyMaterialButton();
            btnMultiProgram = new SyMaterialButton();
            tabNirSoft = new TabPage();
            tabAddRemoteSuite = new TabPage();
            tableLayoutRemoteSuite = new SyTableLayoutPanel();
            btnRemoteSuiteAdd = new SyMaterialButton();
            txtRemoteSuiteUrl = new SyTextbox();
            lblRemoteSuiteUrl = new Label();
            lblRemoteSuiteTitle = new Label();
            lblRemoteSuiteName = new Label();
            lblRemoteSuiteDescription = new Label();
            lblRemoteSuiteNameJson = new Label();
            lblRemoteSuiteDescriptionJson = new Label();
            btnRemoteSuiteSave = new SyMaterialButton();
            tableLayoutItemDetails = new TableLayoutPanel();
            picInfoSPS = new SyPictureBox();
            picVirusTotalLogo = new SyPictureBox();
            pnlInfoIcons = new SyPanel();
            flowLayoutPanelSPSProperties = new FlowLayoutPanel();
            lblLinkDownload = new SyLinkLabel();
            lblLinkDependency = new SyLinkLabel();
            lblLinkStealth = new SyLinkLabel();
            lblLinkNotes = new SyLinkLabel();
            lblVirusTotalDetection = new Label();
            lblLinkVirusTotalReport = new SyLinkLabel();
            txtLicense = new RichTextBox();
            chkLicense = new SyCheckBox();
            txtSPSPublisher = new SyTextbox();
            txtPublisher = new SyTextbox();
            lblRelease = new Label();
            picProgramDetail = new PictureBox();
            txtDescription = new RichTextBox();
            txtTitle = new SyTextbox();
            syFlowLayoutPanel1 = new SyFlowLayoutPanel();
            btnSingleRemove = new SyMaterialButton();
            btnSingleUpdate = new SyMaterialButton();
            btnSingleAdd = new SyMaterialButton();
            flowContactReviewer = new SyFlowLayoutPanel();
            lblSPSPublisher = new Label();
            lblLinkSPSPublisher = new SyLinkLabel();
            flowAppPublisher = new SyFlowLayoutPanel();
            lblPublisher = new Label();
            lblLinkPublisher = new SyLinkLabel();
            syTableLayoutPanel1 = new SyTableLayoutPanel();
            tableLayoutDefinitionDate = new SyTableLayoutPanel();
            searchTools = new SySPSSearch();
            btnExit = new SyMaterialButton();
            lblLinkLogout = new SyLinkLabel();
            pnlStatusBar = new SyFlowLayoutPanel();
            errorProvider1 = new ErrorProvider(components);
            ((System.ComponentModel.ISupportInitialize)picAppOnlineWorking).BeginInit();
            tableLayoutMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitProgramsAndFilters).BeginInit();
            splitProgramsAndFilters.Panel1.SuspendLayout();
            splitProgramsAndFilters.Panel2.SuspendLayout();
            splitProgramsAndFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitGridAndData).BeginInit();
            splitGridAndData.Panel1.SuspendLayout();
            splitGridAndData.Panel2.SuspendLayout();
            splitGridAndData.SuspendLayout();
            tabControlSuites.SuspendLayout();
            tabSyMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitSPSGrids).BeginInit();
            splitSPSGrids.Panel1.SuspendLayout();
            splitSPSGrids.Panel2.SuspendLayout();
            splitSPSGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGridSPSPrograms).BeginInit();
            syTableInstallSection.SuspendLayout();
            tabAddRemoteSuite.SuspendLayout();
            tableLayoutRemoteSuite.SuspendLayout();
            tableLayoutItemDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoSPS).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picVirusTotalLogo).BeginInit();
            pnlInfoIcons.SuspendLayout();
            flowLayoutPanelSPSProperties.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picProgramDetail).BeginInit();
            syFlowLayoutPanel1.SuspendLayout();
            flowContactReviewer.SuspendLayout();
            flowAppPublisher.SuspendLayout();
            syTableLayoutPanel1.SuspendLayout();
            tableLayoutDefinitionDate.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();
            // 
            // toolTip1
            // 
            toolTip1.BackColorCustom = null;
            toolTip1.BorderColorCustom = null;
            toolTip1.ForeColorCustom = null;
            toolTip1.OwnerDraw = true;
            // 
            // btnUpdateDefinitions
            // 
            btnUpdateDefinitions.AllUpperCase = false;
            btnUpdateDefinitions.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnUpdateDefinitions.BackColor = Color.Transparent;
            btnUpdateDefinitions.FlatStyle = FlatStyle.Flat;
            btnUpdateDefinitions.Location = new Point(136, 0);
            btnUpdateDefinitions.Margin = new Padding(0, 0, 5, 5);
            btnUpdateDefinitions.Name = "btnUpdateDefinitions";
            btnUpdateDefinitions.Primary = false;
            btnUpdateDefinitions.Size = new Size(25, 25);
            btnUpdateDefinitions.TabIndex = 1;
            btnUpdateDefinitions.UseVisualStyleBackColor = false;
            // 
            // chkAutoTrash
            // 
            chkAutoTrash.Font = new Font("Segoe UI", 10F);
            chkAutoTrash.Location = new Point(30, 558);
            chkAutoTrash.Margin = new Padding(0);
            chkAutoTrash.MaximumSize = new Size(25, 25);
            chkAutoTrash.Name = "chkAutoTrash";
            chkAutoTrash.Ripple = false;
            chkAutoTrash.Size = new Size(25, 25);
            chkAutoTrash.TabIndex = 4;
            chkAutoTrash.UseVisualStyleBackColor = true;
            // 
            // btnEmptyTrash
            // 
            btnEmptyTrash.AllUpperCase = false;
            btnEmptyTrash.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnEmptyTrash.BackColor = Color.Transparent;
            btnEmptyTrash.FlatStyle = FlatStyle.Flat;
            btnEmptyTrash.Location = new Point(0, 558);
            btnEmptyTrash.Margin = new Padding(0, 0, 5, 5);
            btnEmptyTrash.Name = "btnEmptyTrash";
            btnEmptyTrash.Primary = false;
            btnEmptyTrash.Size = new Size(25, 25);
            btnEmptyTrash.TabIndex = 3;
            btnEmptyTrash.UseVisualStyleBackColor = false;
            // 
            // lblDefinitionDate
            // 
            lblDefinitionDate.AutoSize = true;
            lblDefinitionDate.Location = new Point(38, 5);
            lblDefinitionDate.Margin = new Padding(0, 5, 5, 0);
            lblDefinitionDate.Name = "lblDefinitionDate";
            lblDefinitionDate.RightToLeft = RightToLeft.No;
            lblDefinitionDate.Size = new Size(93, 20);
            lblDefinitionDate.TabIndex = 0;
            lblDefinitionDate.Text = "yyyy/MM/dd";
            // 
            // picAppOnlineWorking
            // 
            picAppOnlineWorking.Location = new Point(8, 6);
            picAppOnlineWorking.Margin = new Padding(0, 6, 5, 0);
            picAppOnlineWorking.Name = "picAppOnlineWorking";
            picAppOnlineWorking.Size = new Size(25, 14);
            picAppOnlineWorking.TabIndex = 22;
            picAppOnlineWorking.TabStop = false;
            // 
            // tableLayoutMain
            // 
            tableLayoutMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutMain.ColumnCount = 1;
            tableLayoutMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutMain.Controls.Add(splitProgramsAndFilters, 0, 0);
            tableLayoutMain.Controls.Add(pnlStatusBar, 0, 1);
            tableLayoutMain.Location = new Point(5, 54);
            tableLayoutMain.Name = "tableLayoutMain";
            tableLayoutMain.RowCount = 2;
            tableLayoutMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutMain.RowStyles.Add(new RowStyle());
            tableLayoutMain.Size = new Size(896, 650);
            tableLayoutMain.TabIndex = 0;
            // 
            // splitProgramsAndFilters
            // 
            splitProgramsAndFilters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            splitProgramsAndFilters.IsSplitterFixed = true;
            splitProgramsAndFilters.Location = new Point(3, 3);
            splitProgramsAndFilters.Name = "splitProgramsAndFilters";
            // 
            // splitProgramsAndFilters.Panel1
            // 
            splitProgramsAndFilters.Panel1.Controls.Add(splitGridAndData);
            // 
            // splitProgramsAndFilters.Panel2
            // 
            splitProgramsAndFilters.Panel2.Controls.Add(syTableLayoutPanel1);
            splitProgramsAndFilters.Panel2.ForeColor = SystemColors.ControlDarkDark;
            splitProgramsAndFilters.Size = new Size(890, 618);
            splitProgramsAndFilters.SplitterDistance = 717;
            splitProgramsAndFilters.TabIndex = 0;
            // 
            // splitGridAndData
            // 
            splitGridAndData.Dock = DockStyle.Fill;
            splitGridAndData.FixedPanel = FixedPanel.Panel2;
            splitGridAndData.IsSplitterFixed = true;
            splitGridAndData.Location = new Point(0, 0);
            splitGridAndData.Margin = new Padding(0);
            splitGridAndData.Name = "splitGridAndData";
            splitGridAndData.Orientation = Orientation.Horizontal;
            // 
            // splitGridAndData.Panel1
            // 
            splitGridAndData.Panel1.Controls.Add(tabControlSuites);
            // 
            // splitGridAndData.Panel2
            // 
            splitGridAndData.Panel2.Controls.Add(tableLayoutItemDetails);
            splitGridAndData.Panel2MinSize = 50;
            splitGridAndData.Size = new Size(717, 618);
            splitGridAndData.SplitterDistance = 410;
            splitGridAndData.TabIndex = 0;
            // 
            // tabControlSuites
            // 
            tabControlSuites.ButtonsBackColor = Color.White;
            tabControlSuites.ButtonsForeColor = SystemColors.ControlText;
            tabControlSuites.Controls.Add(tabSyMenu);
            tabControlSuites.Controls.Add(tabNirSoft);
            tabControlSuites.Controls.Add(tabAddRemoteSuite);
            tabControlSuites.Dock = DockStyle.Fill;
            tabControlSuites.DrawMode = TabDrawMode.OwnerDrawFixed;
            tabControlSuites.Location = new Point(0, 0);
            tabControlSuites.Name = "tabControlSuites";
            tabControlSuites.Padding = new Point(0, 0);
            tabControlSuites.SelectedIndex = 0;
            tabControlSuites.Size = new Size(717, 410);
            tabControlSuites.TabIndex = 0;
            // 
            // tabSyMenu
            // 
            tabSyMenu.Controls.Add(splitSPSGrids);
            tabSyMenu.Location = new Point(0, 25);
            tabSyMenu.Name = "tabSyMenu";
            tabSyMenu.Size = new Size(718, 385);
            tabSyMenu.TabIndex = 0;
            tabSyMenu.Tag = "";
            tabSyMenu.Text = "SyMenu Suite";
            tabSyMenu.UseVisualStyleBackColor = true;
            // 
            // splitSPSGrids
            // 
            splitSPSGrids.BackColor = Color.Transparent;
            splitSPSGrids.Dock = DockStyle.Fill;
            splitSPSGrids.FixedPanel = FixedPanel.Panel2;
            splitSPSGrids.Location = new Point(0, 0);
            splitSPSGrids.Name = "splitSPSGrids";
            // 
            // splitSPSGrids.Panel1
            // 
            splitSPSGrids.Panel1.Controls.Add(lblNoProgramAvailableSyMenu);
            splitSPSGrids.Panel1.Controls.Add(lblWaitLoading);
            splitSPSGrids.Panel1.Controls.Add(dataGridSPSPrograms);
            splitSPSGrids.Panel1.Padding = new Padding(1);
            // 
            // splitSPSGrids.Panel2
            // 
            splitSPSGrids.Panel2.Controls.Add(syTableInstallSection);
            splitSPSGrids.Panel2.Padding = new Padding(1);
            splitSPSGrids.Panel2MinSize = 100;
            splitSPSGrids.Size = new Size(718, 385);
            splitSPSGrids.SplitterDistance = 597;
            splitSPSGrids.TabIndex = 1;
            // 
            // lblNoProgramAvailableSyMenu
            // 
            lblNoProgramAvailableSyMenu.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblNoProgramAvailableSyMenu.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblNoProgramAvailableSyMenu.Location = new Point(212, 23);
            lblNoProgramAvailableSyMenu.MaximumSize = new Size(350, 150);
            lblNoProgramAvailableSyMenu.MinimumSize = new Size(350, 150);
            lblNoProgramAvailableSyMenu.Name = "lblNoProgramAvailableSyMenu";
            lblNoProgramAvailableSyMenu.Padding = new Padding(30);
            lblNoProgramAvailableSyMenu.Size = new Size(350, 150);
            lblNoProgramAvailableSyMenu.TabIndex = 2;
            lblNoProgramAvailableSyMenu.Text = "No program available";
            lblNoProgramAvailableSyMenu.TextAlign = ContentAlignment.MiddleCenter;
            lblNoProgramAvailableSyMenu.Visible = false;
            // 
            // lblWaitLoading
            // 
            lblWaitLoading.AutoSize = true;
            lblWaitLoading.Location = new Point(6, 13);
            lblWaitLoading.Name = "lblWaitLoading";
            lblWaitLoading.Size = new Size(186, 20);
            lblWaitLoading.TabIndex = 1;
            lblWaitLoading.Text = "Loading in progress. Wait...";
            lblWaitLoading.Visible = false;
            // 
            // dataGridSPSPrograms
            // 
            dataGridSPSPrograms.AllowUserToAddRows = false;
            dataGridSPSPrograms.AllowUserToDeleteRows = false;
            dataGridSPSPrograms.AllowUserToResizeRows = false;
            dataGridSPSPrograms.BackgroundColor = SystemColors.Window;
            dataGridSPSPrograms.BorderStyle = BorderStyle.None;
            dataGridSPSPrograms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = SystemColors.Window;
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 9F);
            dataGridViewCellStyle6.ForeColor = Color.DimGray;
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(224, 224, 224);
            dataGridViewCellStyle6.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.False;
            dataGridSPSPrograms.DefaultCellStyle = dataGridViewCellStyle6;
            dataGridSPSPrograms.Dock = DockStyle.Fill;
            dataGridSPSPrograms.Location = new Point(1, 1);
            dataGridSPSPrograms.MultiSelect = false;
            dataGridSPSPrograms.Name = "dataGridSPSPrograms";
            dataGridSPSPrograms.RowHeadersVisible = false;
            dataGridSPSPrograms.RowHeadersWidth = 51;
            dataGridSPSPrograms.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridSPSPrograms.Size = new Size(595, 383);
            dataGridSPSPrograms.StandardTab = true;
            dataGridSPSPrograms.TabIndex = 0;
            // 
            // syTableInstallSection
            // 
            syTableInstallSection.AutoSizeMode = AutoSizeMode.GrowOnly;
            syTableInstallSection.BackColor = Color.White;
            syTableInstallSection.ColumnCount = 4;
            syTableInstallSection.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            syTableInstallSection.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableInstallSection.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableInstallSection.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableInstallSection.Controls.Add(listViewSPSActionPlan, 0, 0);
            syTableInstallSection.Controls.Add(rdbInstallInSuite, 2, 3);
            syTableInstallSection.Controls.Add(rdbInstallInRoot, 2, 2);
            syTableInstallSection.Controls.Add(rdbInstallInFolder, 3, 2);
            syTableInstallSection.Controls.Add(rdbInstallInSuiteAndFolder, 3, 3);
            syTableInstallSection.Controls.Add(btnAddHashtag, 0, 2);
            syTableInstallSection.Controls.Add(btnMultiProgram, 0, 1);
            syTableInstallSection.Dock = DockStyle.Fill;
            syTableInstallSection.Location = new Point(1, 1);
            syTableInstallSection.Name = "syTableInstallSection";
            syTableInstallSection.RowCount = 4;
            syTableInstallSection.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            syTableInstallSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
            syTableInstallSection.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            syTableInstallSection.RowStyles.Add(new RowStyle());
            syTableInstallSection.Size = new Size(115, 383);
            syTableInstallSection.TabIndex = 0;
            // 
            // listViewSPSActionPlan
            // 
            listViewSPSActionPlan.BorderStyle = BorderStyle.FixedSingle;
            syTableInstallSection.SetColumnSpan(listViewSPSActionPlan, 4);
            listViewSPSActionPlan.Dock = DockStyle.Fill;
            listViewSPSActionPlan.FullRowSelect = true;
            listViewSPSActionPlan.HeaderStyle = ColumnHeaderStyle.None;
            listViewSPSActionPlan.Location = new Point(3, 0);
            listViewSPSActionPlan.Margin = new Padding(3, 0, 0, 3);
            listViewSPSActionPlan.MultiSelect = false;
            listViewSPSActionPlan.Name = "listViewSPSActionPlan";
            listViewSPSActionPlan.ShowItemToolTips = true;
            listViewSPSActionPlan.Size = new Size(112, 290);
            listViewSPSActionPlan.TabIndex = 6;
            listViewSPSActionPlan.UseCompatibleStateImageBehavior = false;
            listViewSPSActionPlan.View = View.Details;
            listViewSPSActionPlan.KeyUp += listViewSPSActionPlan_KeyUp;
            listViewSPSActionPlan.MouseClick += listViewSPSActionPlan_MouseClick;
            // 
            // rdbInstallInSuite
            // 
            rdbInstallInSuite.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdbInstallInSuite.Appearance = Appearance.Button;
            rdbInstallInSuite.FlatStyle = FlatStyle.Flat;
            rdbInstallInSuite.Location = new Point(60, 358);
            rdbInstallInSuite.Margin = new Padding(3, 0, 0, 0);
            rdbInstallInSuite.MaximumSize = new Size(25, 25);
            rdbInstallInSuite.MinimumSize = new Size(25, 25);
            rdbInstallInSuite.Name = "rdbInstallInSuite";
            rdbInstallInSuite.Size = new Size(25, 25);
            rdbInstallInSuite.TabIndex = 2;
            rdbInstallInSuite.TabStop = true;
            rdbInstallInSuite.TextImageRelation = TextImageRelation.ImageBeforeText;
            rdbInstallInSuite.UseVisualStyleBackColor = true;
            rdbInstallInSuite.Visible = false;
            // 
            // rdbInstallInRoot
            // 
            rdbInstallInRoot.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdbInstallInRoot.Appearance = Appearance.Button;
            rdbInstallInRoot.FlatStyle = FlatStyle.Flat;
            rdbInstallInRoot.Location = new Point(60, 333);
            rdbInstallInRoot.Margin = new Padding(3, 0, 0, 0);
            rdbInstallInRoot.MaximumSize = new Size(25, 25);
            rdbInstallInRoot.MinimumSize = new Size(25, 25);
            rdbInstallInRoot.Name = "rdbInstallInRoot";
            rdbInstallInRoot.Size = new Size(25, 25);
            rdbInstallInRoot.TabIndex = 4;
            rdbInstallInRoot.TabStop = true;
            rdbInstallInRoot.TextImageRelation = TextImageRelation.ImageBeforeText;
            rdbInstallInRoot.UseVisualStyleBackColor = true;
            // 
            // rdbInstallInFolder
            // 
            rdbInstallInFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdbInstallInFolder.Appearance = Appearance.Button;
            rdbInstallInFolder.FlatStyle = FlatStyle.Flat;
            rdbInstallInFolder.Location = new Point(90, 333);
            rdbInstallInFolder.Margin = new Padding(3, 0, 0, 0);
            rdbInstallInFolder.MaximumSize = new Size(25, 25);
            rdbInstallInFolder.MinimumSize = new Size(25, 25);
            rdbInstallInFolder.Name = "rdbInstallInFolder";
            rdbInstallInFolder.Size = new Size(25, 25);
            rdbInstallInFolder.TabIndex = 5;
            rdbInstallInFolder.TabStop = true;
            rdbInstallInFolder.TextImageRelation = TextImageRelation.ImageBeforeText;
            rdbInstallInFolder.UseVisualStyleBackColor = true;
            // 
            // rdbInstallInSuiteAndFolder
            // 
            rdbInstallInSuiteAndFolder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            rdbInstallInSuiteAndFolder.Appearance = Appearance.Button;
            rdbInstallInSuiteAndFolder.FlatStyle = FlatStyle.Flat;
            rdbInstallInSuiteAndFolder.Location = new Point(90, 358);
            rdbInstallInSuiteAndFolder.Margin = new Padding(3, 0, 0, 0);
            rdbInstallInSuiteAndFolder.MaximumSize = new Size(25, 25);
            rdbInstallInSuiteAndFolder.MinimumSize = new Size(25, 25);
            rdbInstallInSuiteAndFolder.Name = "rdbInstallInSuiteAndFolder";
            rdbInstallInSuiteAndFolder.Size = new Size(25, 25);
            rdbInstallInSuiteAndFolder.TabIndex = 3;
            rdbInstallInSuiteAndFolder.TabStop = true;
            rdbInstallInSuiteAndFolder.TextImageRelation = TextImageRelation.ImageBeforeText;
            rdbInstallInSuiteAndFolder.UseVisualStyleBackColor = true;
            rdbInstallInSuiteAndFolder.Visible = false;
            // 
            // btnAddHashtag
            // 
            btnAddHashtag.AllUpperCase = false;
            btnAddHashtag.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnAddHashtag.Dock = DockStyle.Left;
            btnAddHashtag.Location = new Point(3, 333);
            btnAddHashtag.Margin = new Padding(3, 0, 0, 0);
            btnAddHashtag.MaximumSize = new Size(25, 25);
            btnAddHashtag.MinimumSize = new Size(25, 25);
            btnAddHashtag.Name = "btnAddHashtag";
            btnAddHashtag.Primary = false;
            btnAddHashtag.Size = new Size(25, 25);
            btnAddHashtag.TabIndex = 1;
            btnAddHashtag.UseVisualStyleBackColor = true;
            // 
            // btnMultiProgram
            // 
            btnMultiProgram.AllUpperCase = false;
            btnMultiProgram.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnMultiProgram.BackColor = SystemColors.Control;
            syTableInstallSection.SetColumnSpan(btnMultiProgram, 4);
            btnMultiProgram.Dock = DockStyle.Fill;
            btnMultiProgram.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnMultiProgram.Location = new Point(3, 293);
            btnMultiProgram.Margin = new Padding(3, 0, 0, 3);
            btnMultiProgram.Name = "btnMultiProgram";
            btnMultiProgram.Primary = false;
            btnMultiProgram.Size = new Size(112, 37);
            btnMultiProgram.TabIndex = 0;
            btnMultiProgram.Text = "Multi Action";
            btnMultiProgram.UseVisualStyleBackColor = false;
            btnMultiProgram.Click += btnMultiProgram_Click;
            // 
            // tabNirSoft
            // 
            tabNirSoft.Location = new Point(0, 25);
            tabNirSoft.Name = "tabNirSoft";
            tabNirSoft.Size = new Size(718, 385);
            tabNirSoft.TabIndex = 1;
            tabNirSoft.Tag = "";
            tabNirSoft.Text = "NirSoft Suite";
            tabNirSoft.UseVisualStyleBackColor = true;
            // 
            // tabAddRemoteSuite
            // 
            tabAddRemoteSuite.Controls.Add(tableLayoutRemoteSuite);
            tabAddRemoteSuite.Location = new Point(0, 25);
            tabAddRemoteSuite.Name = "tabAddRemoteSuite";
            tabAddRemoteSuite.Size = new Size(718, 385);
            tabAddRemoteSuite.TabIndex = 2;
            tabAddRemoteSuite.Tag = "+";
            tabAddRemoteSuite.Text = "+";
            tabAddRemoteSuite.UseVisualStyleBackColor = true;
            // 
            // tableLayoutRemoteSuite
            // 
            tableLayoutRemoteSuite.BackColor = Color.White;
            tableLayoutRemoteSuite.ColumnCount = 4;
            tableLayoutRemoteSuite.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutRemoteSuite.ColumnStyles.Add(new ColumnStyle());
            tableLayoutRemoteSuite.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutRemoteSuite.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            tableLayoutRemoteSuite.Controls.Add(btnRemoteSuiteAdd, 2, 2);
            tableLayoutRemoteSuite.Controls.Add(txtRemoteSuiteUrl, 2, 1);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteUrl, 1, 1);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteTitle, 0, 0);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteName, 1, 3);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteDescription, 1, 4);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteNameJson, 2, 3);
            tableLayoutRemoteSuite.Controls.Add(lblRemoteSuiteDescriptionJson, 2, 4);
            tableLayoutRemoteSuite.Controls.Add(btnRemoteSuiteSave, 2, 6);
            tableLayoutRemoteSuite.Dock = DockStyle.Fill;
            tableLayoutRemoteSuite.Location = new Point(0, 0);
            tableLayoutRemoteSuite.Name = "tableLayoutRemoteSuite";
            tableLayoutRemoteSuite.RowCount = 7;
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle());
            tableLayoutRemoteSuite.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutRemoteSuite.Size = new Size(718, 385);
            tableLayoutRemoteSuite.TabIndex = 9;
            // 
            // btnRemoteSuiteAdd
            // 
            btnRemoteSuiteAdd.AllUpperCase = false;
            btnRemoteSuiteAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRemoteSuiteAdd.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnRemoteSuiteAdd.ForeColor = SystemColors.ControlDarkDark;
            btnRemoteSuiteAdd.Location = new Point(591, 86);
            btnRemoteSuiteAdd.Name = "btnRemoteSuiteAdd";
            btnRemoteSuiteAdd.Primary = false;
            btnRemoteSuiteAdd.Size = new Size(104, 23);
            btnRemoteSuiteAdd.TabIndex = 2;
            btnRemoteSuiteAdd.Tag = "";
            btnRemoteSuiteAdd.Text = "Add [TODO]";
            btnRemoteSuiteAdd.UseVisualStyleBackColor = true;
            btnRemoteSuiteAdd.Click += BtnRemoteSuiteAdd_Click;
            // 
            // txtRemoteSuiteUrl
            // 
            txtRemoteSuiteUrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtRemoteSuiteUrl.BackColor = SystemColors.Control;
            txtRemoteSuiteUrl.BorderColor = Color.Silver;
            txtRemoteSuiteUrl.Location = new Point(111, 53);
            txtRemoteSuiteUrl.MaxLength = 250;
            txtRemoteSuiteUrl.Name = "txtRemoteSuiteUrl";
            txtRemoteSuiteUrl.Size = new Size(584, 27);
            txtRemoteSuiteUrl.TabIndex = 1;
            txtRemoteSuiteUrl.Tag = "";
            // 
            // lblRemoteSuiteUrl
            // 
            lblRemoteSuiteUrl.AutoSize = true;
            lblRemoteSuiteUrl.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblRemoteSuiteUrl.Location = new Point(23, 53);
            lblRemoteSuiteUrl.Margin = new Padding(3);
            lblRemoteSuiteUrl.Name = "lblRemoteSuiteUrl";
            lblRemoteSuiteUrl.Size = new Size(70, 20);
            lblRemoteSuiteUrl.TabIndex = 7;
            lblRemoteSuiteUrl.Tag = "";
            lblRemoteSuiteUrl.Text = "Suite URL";
            // 
            // lblRemoteSuiteTitle
            // 
            lblRemoteSuiteTitle.AutoSize = true;
            tableLayoutRemoteSuite.SetColumnSpan(lblRemoteSuiteTitle, 4);
            lblRemoteSuiteTitle.Font = new Font("Segoe UI", 9F, FontStyle.Italic);
            lblRemoteSuiteTitle.Location = new Point(3, 15);
            lblRemoteSuiteTitle.Margin = new Padding(3, 15, 3, 15);
            lblRemoteSuiteTitle.Name = "lblRemoteSuiteTitle";
            lblRemoteSuiteTitle.Size = new Size(182, 20);
            lblRemoteSuiteTitle.TabIndex = 7;
            lblRemoteSuiteTitle.Tag = "";
            lblRemoteSuiteTitle.Text = "Add an online custom suite";
            // 
            // lblRemoteSuiteName
            // 
            lblRemoteSuiteName.AutoSize = true;
            lblRemoteSuiteName.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblRemoteSuiteName.Location = new Point(23, 115);
            lblRemoteSuiteName.Margin = new Padding(3, 3, 3, 10);
            lblRemoteSuiteName.Name = "lblRemoteSuiteName";
            lblRemoteSuiteName.Size = new Size(80, 20);
            lblRemoteSuiteName.TabIndex = 7;
            lblRemoteSuiteName.Text = "Suite name";
            // 
            // lblRemoteSuiteDescription
            // 
            lblRemoteSuiteDescription.AutoSize = true;
            lblRemoteSuiteDescription.Font = new Font("Segoe UI", 9F, FontStyle.Italic, GraphicsUnit.Point, 0);
            lblRemoteSuiteDescription.Location = new Point(23, 148);
            lblRemoteSuiteDescription.Margin = new Padding(3);
            lblRemoteSuiteDescription.Name = "lblRemoteSuiteDescription";
            lblRemoteSuiteDescription.Size = new Size(82, 20);
            lblRemoteSuiteDescription.TabIndex = 7;
            lblRemoteSuiteDescription.Text = "Description";
            // 
            // lblRemoteSuiteNameJson
            // 
            lblRemoteSuiteNameJson.AutoSize = true;
            lblRemoteSuiteNameJson.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRemoteSuiteNameJson.Location = new Point(111, 115);
            lblRemoteSuiteNameJson.Margin = new Padding(3);
            lblRemoteSuiteNameJson.Name = "lblRemoteSuiteNameJson";
            lblRemoteSuiteNameJson.Size = new Size(93, 20);
            lblRemoteSuiteNameJson.TabIndex = 7;
            lblRemoteSuiteNameJson.Text = "[Suite name]";
            // 
            // lblRemoteSuiteDescriptionJson
            // 
            lblRemoteSuiteDescriptionJson.AutoSize = true;
            lblRemoteSuiteDescriptionJson.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRemoteSuiteDescriptionJson.Location = new Point(111, 148);
            lblRemoteSuiteDescriptionJson.Margin = new Padding(3);
            lblRemoteSuiteDescriptionJson.Name = "lblRemoteSuiteDescriptionJson";
            lblRemoteSuiteDescriptionJson.Size = new Size(95, 20);
            lblRemoteSuiteDescriptionJson.TabIndex = 7;
            lblRemoteSuiteDescriptionJson.Text = "[Description]";
            // 
            // btnRemoteSuiteSave
            // 
            btnRemoteSuiteSave.AllUpperCase = false;
            btnRemoteSuiteSave.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnRemoteSuiteSave.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnRemoteSuiteSave.ForeColor = SystemColors.ControlDarkDark;
            btnRemoteSuiteSave.Location = new Point(591, 174);
            btnRemoteSuiteSave.Name = "btnRemoteSuiteSave";
            btnRemoteSuiteSave.Primary = false;
            btnRemoteSuiteSave.Size = new Size(104, 23);
            btnRemoteSuiteSave.TabIndex = 2;
            btnRemoteSuiteSave.Text = "Save [TODO]";
            btnRemoteSuiteSave.UseVisualStyleBackColor = true;
            btnRemoteSuiteSave.Click += BtnRemoteSuiteAdd_Click;
            // 
            // tableLayoutItemDetails
            // 
            tableLayoutItemDetails.ColumnCount = 6;
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 52.63158F));
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle());
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.31579F));
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle());
            tableLayoutItemDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 21.052631F));
            tableLayoutItemDetails.Controls.Add(picInfoSPS, 4, 1);
            tableLayoutItemDetails.Controls.Add(picVirusTotalLogo, 5, 4);
            tableLayoutItemDetails.Controls.Add(pnlInfoIcons, 3, 1);
            tableLayoutItemDetails.Controls.Add(lblVirusTotalDetection, 4, 4);
            tableLayoutItemDetails.Controls.Add(lblLinkVirusTotalReport, 3, 4);
            tableLayoutItemDetails.Controls.Add(txtLicense, 3, 6);
            tableLayoutItemDetails.Controls.Add(chkLicense, 3, 5);
            tableLayoutItemDetails.Controls.Add(txtSPSPublisher, 4, 3);
            tableLayoutItemDetails.Controls.Add(txtPublisher, 4, 2);
            tableLayoutItemDetails.Controls.Add(lblRelease, 3, 0);
            tableLayoutItemDetails.Controls.Add(picProgramDetail, 0, 0);
            tableLayoutItemDetails.Controls.Add(txtDescription, 0, 1);
            tableLayoutItemDetails.Controls.Add(txtTitle, 1, 0);
            tableLayoutItemDetails.Controls.Add(syFlowLayoutPanel1, 2, 0);
            tableLayoutItemDetails.Controls.Add(flowContactReviewer, 3, 3);
            tableLayoutItemDetails.Controls.Add(flowAppPublisher, 3, 2);
            tableLayoutItemDetails.Dock = DockStyle.Fill;
            tableLayoutItemDetails.Location = new Point(0, 0);
            tableLayoutItemDetails.Name = "tableLayoutItemDetails";
            tableLayoutItemDetails.RowCount = 7;
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            tableLayoutItemDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutItemDetails.Size = new Size(717, 204);
            tableLayoutItemDetails.TabIndex = 0;
            // 
            // picInfoSPS
            // 
            tableLayoutItemDetails.SetColumnSpan(picInfoSPS, 2);
            picInfoSPS.Location = new Point(576, 28);
            picInfoSPS.Margin = new Padding(8, 0, 0, 0);
            picInfoSPS.Name = "picInfoSPS";
            picInfoSPS.Size = new Size(16, 16);
            picInfoSPS.TabIndex = 11;
            picInfoSPS.TabStop = false;
            picInfoSPS.Visible = false;
            // 
            // picVirusTotalLogo
            // 
            picVirusTotalLogo.Location = new Point(597, 112);
            picVirusTotalLogo.Margin = new Padding(3, 0, 0, 0);
            picVirusTotalLogo.MaximumSize = new Size(25, 25);
            picVirusTotalLogo.Name = "picVirusTotalLogo";
            picVirusTotalLogo.Size = new Size(25, 25);
            picVirusTotalLogo.TabIndex = 11;
            picVirusTotalLogo.TabStop = false;
            // 
            // pnlInfoIcons
            // 
            pnlInfoIcons.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlInfoIcons.BorderColor = Color.FromArgb(223, 238, 255);
            pnlInfoIcons.BorderVisible = false;
            pnlInfoIcons.BorderWidth = 1;
            pnlInfoIcons.Controls.Add(flowLayoutPanelSPSProperties);
            pnlInfoIcons.GradientColor1 = Color.FromArgb(255, 255, 255);
            pnlInfoIcons.GradientColor2 = Color.FromArgb(255, 255, 255);
            pnlInfoIcons.HasBackgroundImage = false;
            pnlInfoIcons.Location = new Point(417, 28);
            pnlInfoIcons.Margin = new Padding(0);
            pnlInfoIcons.Name = "pnlInfoIcons";
            pnlInfoIcons.Padding = new Padding(0, 5, 0, 0);
            pnlInfoIcons.Size = new Size(151, 28);
            pnlInfoIcons.TabIndex = 5;
            // 
            // flowLayoutPanelSPSProperties
            // 
            flowLayoutPanelSPSProperties.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            flowLayoutPanelSPSProperties.AutoSize = true;
            flowLayoutPanelSPSProperties.Controls.Add(lblLinkDownload);
            flowLayoutPanelSPSProperties.Controls.Add(lblLinkDependency);
            flowLayoutPanelSPSProperties.Controls.Add(lblLinkStealth);
            flowLayoutPanelSPSProperties.Controls.Add(lblLinkNotes);
            flowLayoutPanelSPSProperties.Location = new Point(3, 0);
            flowLayoutPanelSPSProperties.Name = "flowLayoutPanelSPSProperties";
            flowLayoutPanelSPSProperties.Size = new Size(112, 19);
            flowLayoutPanelSPSProperties.TabIndex = 3;
            // 
            // lblLinkDownload
            // 
            lblLinkDownload.Cursor = Cursors.Hand;
            lblLinkDownload.Font = new Font("Segoe UI", 10F);
            lblLinkDownload.Image = (Image)resources.GetObject("lblLinkDownload.Image");
            lblLinkDownload.ImageAlign = ContentAlignment.MiddleLeft;
            lblLinkDownload.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkDownload.Location = new Point(3, 0);
            lblLinkDownload.Margin = new Padding(3, 0, 0, 0);
            lblLinkDownload.Name = "lblLinkDownload";
            lblLinkDownload.Size = new Size(18, 16);
            lblLinkDownload.TabIndex = 11;
            // 
            // lblLinkDependency
            // 
            lblLinkDependency.Cursor = Cursors.Hand;
            lblLinkDependency.Font = new Font("Segoe UI", 10F);
            lblLinkDependency.Image = (Image)resources.GetObject("lblLinkDependency.Image");
            lblLinkDependency.ImageAlign = ContentAlignment.MiddleLeft;
            lblLinkDependency.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkDependency.Location = new Point(24, 0);
            lblLinkDependency.Margin = new Padding(3, 0, 0, 0);
            lblLinkDependency.Name = "lblLinkDependency";
            lblLinkDependency.Size = new Size(18, 16);
            lblLinkDependency.TabIndex = 11;
            // 
            // lblLinkStealth
            // 
            lblLinkStealth.Cursor = Cursors.Hand;
            lblLinkStealth.Font = new Font("Segoe UI", 10F);
            lblLinkStealth.Image = (Image)resources.GetObject("lblLinkStealth.Image");
            lblLinkStealth.ImageAlign = ContentAlignment.MiddleLeft;
            lblLinkStealth.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkStealth.Location = new Point(45, 0);
            lblLinkStealth.Margin = new Padding(3, 0, 0, 0);
            lblLinkStealth.Name = "lblLinkStealth";
            lblLinkStealth.Size = new Size(18, 16);
            lblLinkStealth.TabIndex = 11;
            // 
            // lblLinkNotes
            // 
            lblLinkNotes.Cursor = Cursors.Hand;
            lblLinkNotes.Font = new Font("Segoe UI", 10F);
            lblLinkNotes.Image = (Image)resources.GetObject("lblLinkNotes.Image");
            lblLinkNotes.ImageAlign = ContentAlignment.MiddleLeft;
            lblLinkNotes.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkNotes.Location = new Point(66, 0);
            lblLinkNotes.Margin = new Padding(3, 0, 0, 0);
            lblLinkNotes.Name = "lblLinkNotes";
            lblLinkNotes.Size = new Size(18, 16);
            lblLinkNotes.TabIndex = 11;
            // 
            // lblVirusTotalDetection
            // 
            lblVirusTotalDetection.AutoSize = true;
            lblVirusTotalDetection.Location = new Point(568, 112);
            lblVirusTotalDetection.Margin = new Padding(0);
            lblVirusTotalDetection.Name = "lblVirusTotalDetection";
            lblVirusTotalDetection.Size = new Size(26, 20);
            lblVirusTotalDetection.TabIndex = 0;
            lblVirusTotalDetection.Text = "VT";
            // 
            // lblLinkVirusTotalReport
            // 
            lblLinkVirusTotalReport.AutoEllipsis = true;
            lblLinkVirusTotalReport.AutoSize = true;
            lblLinkVirusTotalReport.Font = new Font("Segoe UI", 10F);
            lblLinkVirusTotalReport.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkVirusTotalReport.Location = new Point(420, 112);
            lblLinkVirusTotalReport.Margin = new Padding(3, 0, 0, 0);
            lblLinkVirusTotalReport.Name = "lblLinkVirusTotalReport";
            lblLinkVirusTotalReport.Size = new Size(136, 23);
            lblLinkVirusTotalReport.TabIndex = 11;
            lblLinkVirusTotalReport.TabStop = true;
            lblLinkVirusTotalReport.Text = "VirusTotal report";
            // 
            // txtLicense
            // 
            txtLicense.BackColor = SystemColors.Window;
            txtLicense.BorderStyle = BorderStyle.None;
            tableLayoutItemDetails.SetColumnSpan(txtLicense, 3);
            txtLicense.Dock = DockStyle.Fill;
            txtLicense.Location = new Point(420, 178);
            txtLicense.MaxLength = 250;
            txtLicense.Name = "txtLicense";
            txtLicense.ReadOnly = true;
            txtLicense.ScrollBars = RichTextBoxScrollBars.Vertical;
            txtLicense.Size = new Size(294, 23);
            txtLicense.TabIndex = 13;
            txtLicense.Text = "";
            // 
            // chkLicense
            // 
            chkLicense.AutoCheck = false;
            chkLicense.CheckAlign = ContentAlignment.TopLeft;
            chkLicense.Checked = true;
            chkLicense.CheckState = CheckState.Checked;
            tableLayoutItemDetails.SetColumnSpan(chkLicense, 3);
            chkLicense.Dock = DockStyle.Fill;
            chkLicense.Font = new Font("Segoe UI", 10F);
            chkLicense.Location = new Point(417, 140);
            chkLicense.Margin = new Padding(0);
            chkLicense.Name = "chkLicense";
            chkLicense.Ripple = false;
            chkLicense.Size = new Size(300, 35);
            chkLicense.TabIndex = 13;
            chkLicense.Text = "By installing this program I accept the license";
            chkLicense.TextAlign = ContentAlignment.TopLeft;
            chkLicense.UseVisualStyleBackColor = true;
            // 
            // txtSPSPublisher
            // 
            txtSPSPublisher.BackColor = SystemColors.Control;
            txtSPSPublisher.BorderColor = Color.Silver;
            tableLayoutItemDetails.SetColumnSpan(txtSPSPublisher, 2);
            txtSPSPublisher.Dock = DockStyle.Fill;
            txtSPSPublisher.Location = new Point(576, 85);
            txtSPSPublisher.Margin = new Padding(8, 1, 0, 0);
            txtSPSPublisher.MaxLength = 250;
            txtSPSPublisher.Name = "txtSPSPublisher";
            txtSPSPublisher.ReadOnly = true;
            txtSPSPublisher.Size = new Size(141, 27);
            txtSPSPublisher.TabIndex = 10;
            // 
            // txtPublisher
            // 
            txtPublisher.BackColor = SystemColors.Control;
            txtPublisher.BorderColor = Color.Silver;
            tableLayoutItemDetails.SetColumnSpan(txtPublisher, 2);
            txtPublisher.Dock = DockStyle.Fill;
            txtPublisher.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtPublisher.Location = new Point(576, 57);
            txtPublisher.Margin = new Padding(8, 1, 0, 0);
            txtPublisher.MaxLength = 250;
            txtPublisher.Name = "txtPublisher";
            txtPublisher.ReadOnly = true;
            txtPublisher.Size = new Size(141, 27);
            txtPublisher.TabIndex = 8;
            // 
            // lblRelease
            // 
            lblRelease.AutoSize = true;
            tableLayoutItemDetails.SetColumnSpan(lblRelease, 3);
            lblRelease.Dock = DockStyle.Fill;
            lblRelease.Location = new Point(420, 4);
            lblRelease.Margin = new Padding(3, 4, 3, 0);
            lblRelease.Name = "lblRelease";
            lblRelease.RightToLeft = RightToLeft.No;
            lblRelease.Size = new Size(294, 24);
            lblRelease.TabIndex = 4;
            lblRelease.Text = "Release";
            // 
            // picProgramDetail
            // 
            picProgramDetail.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            picProgramDetail.Location = new Point(0, 3);
            picProgramDetail.Margin = new Padding(0, 0, 3, 0);
            picProgramDetail.Name = "picProgramDetail";
            picProgramDetail.Size = new Size(25, 25);
            picProgramDetail.TabIndex = 1;
            picProgramDetail.TabStop = false;
            // 
            // txtDescription
            // 
            txtDescription.BackColor = SystemColors.Window;
            txtDescription.BorderStyle = BorderStyle.None;
            tableLayoutItemDetails.SetColumnSpan(txtDescription, 3);
            txtDescription.Dock = DockStyle.Fill;
            txtDescription.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtDescription.Location = new Point(3, 35);
            txtDescription.Margin = new Padding(3, 7, 3, 3);
            txtDescription.MaxLength = 250;
            txtDescription.Name = "txtDescription";
            txtDescription.ReadOnly = true;
            tableLayoutItemDetails.SetRowSpan(txtDescription, 6);
            txtDescription.ScrollBars = RichTextBoxScrollBars.Vertical;
            txtDescription.Size = new Size(411, 166);
            txtDescription.TabIndex = 3;
            txtDescription.Text = "";
            // 
            // txtTitle
            // 
            txtTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtTitle.BackColor = SystemColors.Control;
            txtTitle.BorderColor = Color.Silver;
            txtTitle.Location = new Point(33, 3);
            txtTitle.Margin = new Padding(3, 3, 3, 0);
            txtTitle.MaxLength = 250;
            txtTitle.Name = "txtTitle";
            txtTitle.ReadOnly = true;
            txtTitle.Size = new Size(297, 27);
            txtTitle.TabIndex = 1;
            // 
            // syFlowLayoutPanel1
            // 
            syFlowLayoutPanel1.BackColor = Color.White;
            syFlowLayoutPanel1.BorderColor = Color.FromArgb(223, 238, 255);
            syFlowLayoutPanel1.BorderVisible = false;
            syFlowLayoutPanel1.BorderWidth = 1;
            syFlowLayoutPanel1.Controls.Add(btnSingleRemove);
            syFlowLayoutPanel1.Controls.Add(btnSingleUpdate);
            syFlowLayoutPanel1.Controls.Add(btnSingleAdd);
            syFlowLayoutPanel1.Dock = DockStyle.Fill;
            syFlowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            syFlowLayoutPanel1.Location = new Point(333, 0);
            syFlowLayoutPanel1.Margin = new Padding(0);
            syFlowLayoutPanel1.Name = "syFlowLayoutPanel1";
            syFlowLayoutPanel1.Size = new Size(84, 28);
            syFlowLayoutPanel1.TabIndex = 14;
            // 
            // btnSingleRemove
            // 
            btnSingleRemove.AllUpperCase = false;
            btnSingleRemove.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSingleRemove.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnSingleRemove.FlatStyle = FlatStyle.Flat;
            btnSingleRemove.Location = new Point(59, 0);
            btnSingleRemove.Margin = new Padding(3, 0, 0, 0);
            btnSingleRemove.MaximumSize = new Size(25, 25);
            btnSingleRemove.Name = "btnSingleRemove";
            btnSingleRemove.Primary = false;
            btnSingleRemove.Size = new Size(25, 25);
            btnSingleRemove.TabIndex = 8;
            btnSingleRemove.UseVisualStyleBackColor = true;
            // 
            // btnSingleUpdate
            // 
            btnSingleUpdate.AllUpperCase = false;
            btnSingleUpdate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSingleUpdate.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnSingleUpdate.FlatStyle = FlatStyle.Flat;
            btnSingleUpdate.Location = new Point(31, 0);
            btnSingleUpdate.Margin = new Padding(3, 0, 0, 0);
            btnSingleUpdate.MaximumSize = new Size(25, 25);
            btnSingleUpdate.Name = "btnSingleUpdate";
            btnSingleUpdate.Primary = false;
            btnSingleUpdate.Size = new Size(25, 25);
            btnSingleUpdate.TabIndex = 8;
            btnSingleUpdate.UseVisualStyleBackColor = true;
            // 
            // btnSingleAdd
            // 
            btnSingleAdd.AllUpperCase = false;
            btnSingleAdd.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSingleAdd.AutoSizeMode = AutoSizeMode.GrowOnly;
            btnSingleAdd.FlatStyle = FlatStyle.Flat;
            btnSingleAdd.Location = new Point(3, 0);
            btnSingleAdd.Margin = new Padding(3, 0, 0, 0);
            btnSingleAdd.MaximumSize = new Size(25, 25);
            btnSingleAdd.Name = "btnSingleAdd";
            btnSingleAdd.Primary = false;
            btnSingleAdd.Size = new Size(25, 25);
            btnSingleAdd.TabIndex = 8;
            btnSingleAdd.UseVisualStyleBackColor = true;
            // 
            // flowContactReviewer
            // 
            flowContactReviewer.BackColor = Color.White;
            flowContactReviewer.BorderColor = Color.FromArgb(223, 238, 255);
            flowContactReviewer.BorderVisible = false;
            flowContactReviewer.BorderWidth = 1;
            flowContactReviewer.Controls.Add(lblSPSPublisher);
            flowContactReviewer.Controls.Add(lblLinkSPSPublisher);
            flowContactReviewer.Dock = DockStyle.Fill;
            flowContactReviewer.Location = new Point(417, 84);
            flowContactReviewer.Margin = new Padding(0);
            flowContactReviewer.Name = "flowContactReviewer";
            flowContactReviewer.Size = new Size(151, 28);
            flowContactReviewer.TabIndex = 15;
            // 
            // lblSPSPublisher
            // 
            lblSPSPublisher.AutoEllipsis = true;
            lblSPSPublisher.AutoSize = true;
            lblSPSPublisher.Location = new Point(3, 0);
            lblSPSPublisher.Name = "lblSPSPublisher";
            lblSPSPublisher.Size = new Size(120, 20);
            lblSPSPublisher.TabIndex = 0;
            lblSPSPublisher.Text = "Contact reviewer";
            // 
            // lblLinkSPSPublisher
            // 
            lblLinkSPSPublisher.AutoSize = true;
            lblLinkSPSPublisher.Font = new Font("Segoe UI", 10F);
            lblLinkSPSPublisher.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkSPSPublisher.Location = new Point(3, 20);
            lblLinkSPSPublisher.Name = "lblLinkSPSPublisher";
            lblLinkSPSPublisher.Size = new Size(138, 23);
            lblLinkSPSPublisher.TabIndex = 1;
            lblLinkSPSPublisher.TabStop = true;
            lblLinkSPSPublisher.Text = "Contact reviewer";
            // 
            // flowAppPublisher
            // 
            flowAppPublisher.BackColor = Color.White;
            flowAppPublisher.BorderColor = Color.FromArgb(223, 238, 255);
            flowAppPublisher.BorderVisible = false;
            flowAppPublisher.BorderWidth = 1;
            flowAppPublisher.Controls.Add(lblPublisher);
            flowAppPublisher.Controls.Add(lblLinkPublisher);
            flowAppPublisher.Dock = DockStyle.Fill;
            flowAppPublisher.Location = new Point(417, 56);
            flowAppPublisher.Margin = new Padding(0);
            flowAppPublisher.Name = "flowAppPublisher";
            flowAppPublisher.Size = new Size(151, 28);
            flowAppPublisher.TabIndex = 16;
            // 
            // lblPublisher
            // 
            lblPublisher.AutoEllipsis = true;
            lblPublisher.AutoSize = true;
            lblPublisher.Location = new Point(3, 0);
            lblPublisher.Name = "lblPublisher";
            lblPublisher.Size = new Size(102, 20);
            lblPublisher.TabIndex = 1;
            lblPublisher.Text = "App publisher";
            // 
            // lblLinkPublisher
            // 
            lblLinkPublisher.AutoSize = true;
            lblLinkPublisher.Font = new Font("Segoe UI", 10F);
            lblLinkPublisher.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkPublisher.Location = new Point(3, 20);
            lblLinkPublisher.Name = "lblLinkPublisher";
            lblLinkPublisher.Size = new Size(116, 23);
            lblLinkPublisher.TabIndex = 1;
            lblLinkPublisher.TabStop = true;
            lblLinkPublisher.Text = "App publisher";
            // 
            // syTableLayoutPanel1
            // 
            syTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowOnly;
            syTableLayoutPanel1.BackColor = Color.White;
            syTableLayoutPanel1.ColumnCount = 4;
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 3F));
            syTableLayoutPanel1.Controls.Add(tableLayoutDefinitionDate, 0, 1);
            syTableLayoutPanel1.Controls.Add(searchTools, 0, 2);
            syTableLayoutPanel1.Controls.Add(btnExit, 0, 5);
            syTableLayoutPanel1.Controls.Add(lblLinkLogout, 0, 0);
            syTableLayoutPanel1.Controls.Add(chkAutoTrash, 1, 4);
            syTableLayoutPanel1.Controls.Add(btnEmptyTrash, 0, 4);
            syTableLayoutPanel1.Dock = DockStyle.Fill;
            syTableLayoutPanel1.Location = new Point(0, 0);
            syTableLayoutPanel1.Name = "syTableLayoutPanel1";
            syTableLayoutPanel1.RowCount = 6;
            syTableLayoutPanel1.RowStyles.Add(new RowStyle());
            syTableLayoutPanel1.RowStyles.Add(new RowStyle());
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.Size = new Size(169, 618);
            syTableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutDefinitionDate
            // 
            tableLayoutDefinitionDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutDefinitionDate.AutoSize = true;
            tableLayoutDefinitionDate.BackColor = Color.White;
            tableLayoutDefinitionDate.ColumnCount = 4;
            syTableLayoutPanel1.SetColumnSpan(tableLayoutDefinitionDate, 3);
            tableLayoutDefinitionDate.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutDefinitionDate.ColumnStyles.Add(new ColumnStyle());
            tableLayoutDefinitionDate.ColumnStyles.Add(new ColumnStyle());
            tableLayoutDefinitionDate.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            tableLayoutDefinitionDate.Controls.Add(btnUpdateDefinitions, 3, 0);
            tableLayoutDefinitionDate.Controls.Add(lblDefinitionDate, 2, 0);
            tableLayoutDefinitionDate.Controls.Add(picAppOnlineWorking, 1, 0);
            tableLayoutDefinitionDate.Location = new Point(0, 23);
            tableLayoutDefinitionDate.Margin = new Padding(0);
            tableLayoutDefinitionDate.Name = "tableLayoutDefinitionDate";
            tableLayoutDefinitionDate.RowCount = 1;
            tableLayoutDefinitionDate.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableLayoutDefinitionDate.Size = new Size(166, 30);
            tableLayoutDefinitionDate.TabIndex = 3;
            // 
            // searchTools
            // 
            syTableLayoutPanel1.SetColumnSpan(searchTools, 3);
            searchTools.Dock = DockStyle.Fill;
            searchTools.Location = new Point(0, 57);
            searchTools.Margin = new Padding(0, 4, 0, 0);
            searchTools.Name = "searchTools";
            searchTools.Size = new Size(166, 471);
            searchTools.TabIndex = 0;
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.AutoSizeMode = AutoSizeMode.GrowOnly;
            syTableLayoutPanel1.SetColumnSpan(btnExit, 3);
            btnExit.Dock = DockStyle.Fill;
            btnExit.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(0, 588);
            btnExit.Margin = new Padding(0);
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new Size(166, 30);
            btnExit.TabIndex = 5;
            btnExit.Text = "Exit";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += BtnExit_Click;
            // 
            // lblLinkLogout
            // 
            lblLinkLogout.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblLinkLogout.AutoSize = true;
            syTableLayoutPanel1.SetColumnSpan(lblLinkLogout, 3);
            lblLinkLogout.Font = new Font("Segoe UI", 10F);
            lblLinkLogout.ImageAlign = ContentAlignment.MiddleLeft;
            lblLinkLogout.LinkColor = Color.FromArgb(6, 52, 102);
            lblLinkLogout.Location = new Point(82, 0);
            lblLinkLogout.Margin = new Padding(3, 0, 0, 0);
            lblLinkLogout.Name = "lblLinkLogout";
            lblLinkLogout.Padding = new Padding(20, 0, 0, 0);
            lblLinkLogout.Size = new Size(84, 23);
            lblLinkLogout.TabIndex = 11;
            lblLinkLogout.TabStop = true;
            lblLinkLogout.Text = "Logout";
            // 
            // pnlStatusBar
            // 
            pnlStatusBar.AutoSize = true;
            pnlStatusBar.BackColor = Color.White;
            pnlStatusBar.BorderColor = Color.FromArgb(132, 195, 255);
            pnlStatusBar.BorderVisible = false;
            pnlStatusBar.BorderWidth = 1;
            pnlStatusBar.Location = new Point(3, 627);
            pnlStatusBar.MinimumSize = new Size(20, 20);
            pnlStatusBar.Name = "pnlStatusBar";
            pnlStatusBar.Size = new Size(20, 20);
            pnlStatusBar.TabIndex = 0;
            // 
            // errorProvider1
            // 
            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider1.ContainerControl = this;
            // 
            // FormSPSMain
            // 
            ClientSize = new Size(906, 710);
            Controls.Add(tableLayoutMain);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimumSize = new Size(880, 710);
            Name = "FormSPSMain";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "SyMenu - App manager SPS";
            Resize += FormSPSMain_Resize;
            ((System.ComponentModel.ISupportInitialize)picAppOnlineWorking).EndInit();
            tableLayoutMain.ResumeLayout(false);
            tableLayoutMain.PerformLayout();
            splitProgramsAndFilters.Panel1.ResumeLayout(false);
            splitProgramsAndFilters.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitProgramsAndFilters).EndInit();
            splitProgramsAndFilters.ResumeLayout(false);
            splitGridAndData.Panel1.ResumeLayout(false);
            splitGridAndData.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitGridAndData).EndInit();
            splitGridAndData.ResumeLayout(false);
            tabControlSuites.ResumeLayout(false);
            tabSyMenu.ResumeLayout(false);
            splitSPSGrids.Panel1.ResumeLayout(false);
            splitSPSGrids.Panel1.PerformLayout();
            splitSPSGrids.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitSPSGrids).EndInit();
            splitSPSGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGridSPSPrograms).EndInit();
            syTableInstallSection.ResumeLayout(false);
            tabAddRemoteSuite.ResumeLayout(false);
            tableLayoutRemoteSuite.ResumeLayout(false);
            tableLayoutRemoteSuite.PerformLayout();
            tableLayoutItemDetails.ResumeLayout(false);
            tableLayoutItemDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoSPS).EndInit();
            ((System.ComponentModel.ISupportInitialize)picVirusTotalLogo).EndInit();
            pnlInfoIcons.ResumeLayout(false);
            pnlInfoIcons.PerformLayout();
            flowLayoutPanelSPSProperties.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picProgramDetail).EndInit();
            syFlowLayoutPanel1.ResumeLayout(false);
            flowContactReviewer.ResumeLayout(false);
            flowContactReviewer.PerformLayout();
            flowAppPublisher.ResumeLayout(false);
            flowAppPublisher.PerformLayout();
            syTableLayoutPanel1.ResumeLayout(false);
            syTableLayoutPanel1.PerformLayout();
            tableLayoutDefinitionDate.ResumeLayout(false);
            tableLayoutDefinitionDate.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}

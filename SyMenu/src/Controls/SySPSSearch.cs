/*
 * Turns the query typed in the text box into an SPSSearchParameters object and raises OnSearchItem
 * with it when the user presses Enter, uses the search or reset button, or picks a template link.
 * LaunchSearch lowercases and trims the text and removes each recognized colon modifier. Status
 * modifiers are OR-ed into Status and attribute modifiers into Attribute, and the words that
 * remain become SearchText. The template links are rebuilt from
 * ConfigurationHelper.SPSSearchTemplateSettingsList at construction and again after the template
 * dialog closes. Picking a link copies its template into the box and searches at once.
 */
#region Using Directives

using MaterialSkin;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion Using Directives

namespace SyMenu.Controls
{
    /// <summary>
    /// The search GroupBox used by the panel SPS
    /// </summary>
    public class SySPSSearch : UserControl
    {
        /// <summary>
        /// Signature of OnSearchItem; it receives the parameter object that LaunchSearch builds.
        /// </summary>
        public delegate void SearchItems(SPSSearchParameters search);

        #region Fields

        private SyTextbox txtSearchItem;
        private SyMaterialButton btnSearch;
        private SyToolTip toolTip1;
        private SyPictureBox picInfoHints;
        private SyMaterialButton btnSearchReset;
        private Label lblSearchHint;
        private SyMaterialButton btnSearchManager;
        private SyTableLayoutPanel syTableLayoutPanel1;
        /// <summary>
        /// Holds one link per saved search template, each on its own line, followed by a trailing
        /// padding label.
        /// </summary>
        private FlowLayoutPanel panelSearchTemplate;
        /// <summary>
        /// Owns toolTip1 and is disposed in Dispose.
        /// </summary>
        private IContainer components = null;

        #endregion Fields

        #region Event Delegator

        /// <summary>
        /// Raised by every LaunchSearch call, including when the text is empty; nothing happens if
        /// no handler is attached.
        /// </summary>
        public event SearchItems OnSearchItem;

        #endregion Event Delegator

        #region Constructor

        public SySPSSearch()
        {
            // Must run first, because every following line dereferences controls that it creates.
            InitializeComponent();

            FiltersActive = false;

            txtSearchItem.KeyPress += TxtSearchItem_KeyPress;
            txtSearchItem.GotFocus += TxtSearchItem_GotFocus;
            txtSearchItem.MouseHover += TxtSearchItem_MouseHover;
            // The designer gives the buttons the placeholder letters R, S and T, which are cleared
            // here so only the icons show.
            btnSearchReset.Text = string.Empty;
            btnSearchReset.Image = AppIconService.Instance.Remove.ToBitmapSafe();
            btnSearchReset.Click += BtnSearchReset_Click;
            btnSearch.Text = string.Empty;
            btnSearch.Image = AppIconService.Instance.Search.ToBitmapSafe();
            btnSearch.Click += BtnSearch_Click;
            btnSearchManager.Text = string.Empty;
            btnSearchManager.Image = AppIconService.Instance.Tools.ToBitmapSafe();
            btnSearchManager.Click += BtnSearchManager_Click;
            picInfoHints.Image = AppIconService.Instance.Information.ToBitmapSafe();
            picInfoHints.SetTooltip("Search options", "\r\nWrite any text for simple searches or couples it with filter modifiers.\r\nTwo or more words work in AND.\r\n\r\nThis filter group works in OR.\r\n  :name  [search the text in the program name]\r\n  :category|:cat [search the text in the program category]\r\n  :description|:descr [search the text in the program description]\r\n  :publisher|:pub [search the text in the program publisher name]\r\n\r\nThis filter group works in OR.\r\n  :available  [search for available items not yet added]\r\n  :update  [search for items that needs to be updated]\r\n  :newest  [search for the newest item releases]\r\n  :added  [search for items already added]\r\n  :auto  [search for items that auto updates]\r\n\r\nEvery filter group works in AND with any other group.\r\n");
            // EM_SETCUEBANNER sets the grey prompt that an empty edit control shows, and a wParam
            // of 1 keeps it visible while the box has focus. Reading Handle forces the native
            // window to be created before the message is sent.
            WindowsAPI.SendMessage(new HandleRef(txtSearchItem, txtSearchItem.Handle),
                WindowsAPI.EM_SETCUEBANNER, new IntPtr(1), LangHelper.FormTaskBar_textBoxSearch + " (CTRL + S)");
            Translate();
            // Sets the hint label's visibility and the template links, which Translate does not
            // touch.
            FillSearchTemplatePanel();
        }

        #endregion Constructor

        #region Overrides

        protected override void OnLoad(EventArgs e)
        {
            lblSearchHint.Font = (Font)FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.ControlButton, EnumFontAttributes.Bold);
            base.OnLoad(e);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // This forces flowlayoutpanel children to be resized properly
            panelSearchTemplate.PerformLayout();
        }

        /// <summary>
        /// Disposing the container also disposes the tooltip that was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Overrides

        #region Public Interface

        /// <summary>
        /// Active filters
        /// </summary>
        public bool FiltersActive { get; private set; }

        /// <summary>
        /// Focus on search text box
        /// </summary>
        public void FocusOnSearch()
        {
            txtSearchItem.Focus();
        }

        /// <summary>
        /// Suspends the layout logic of this control
        /// </summary>
        public void SuspendEvents()
        {
            // Only layout is suspended; event handlers stay attached.
            SuspendLayout();
        }

        /// <summary>
        /// Resumes the layout logic of this control
        /// </summary>
        public void ResumeEvents()
        {
            ResumeLayout();
        }

        /// <summary>
        /// Only replaces the text; the caller must call LaunchSearch to apply it.
        /// </summary>
        public void SetSearchText(string search)
        {
            txtSearchItem.Text = search;
        }

        #endregion Public Interface

        #region Private Interface

        #region Controls' Events

        private void TxtSearchItem_GotFocus(object sender, EventArgs e)
        {
            // Selecting everything on focus lets the next typed query replace the previous one.
            txtSearchItem.SelectAll();
        }

        private void TxtSearchItem_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Character 13 is the carriage return that the Enter key produces.
            if (e.KeyChar == (char)13)
            {
                LaunchSearch();
            }
        }

        private void TxtSearchItem_MouseHover(object sender, EventArgs e)
        {
            // Shows the whole query on hover, which helps when it is wider than the box (MaxLength
            // is 250).
            toolTip1.SetToolTip(txtSearchItem, txtSearchItem.Text);
        }

        private void BtnSearchReset_Click(object sender, EventArgs e)
        {
            // An empty box makes LaunchSearch send Status Disabled with FiltersActive false, so
            // every item is shown again.
            txtSearchItem.Text = string.Empty;
            LaunchSearch();
        }

        private void BtnSearch_Click(object sender, EventArgs e)
        {
            LaunchSearch();
        }

        private void BtnSearchManager_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the template dialog closes, so the panel is rebuilt from
            // whatever list the dialog left.
            new FormSPSSearchTemplate().ShowDialog();

            SyForm parentForm = ParentForm as SyForm;
            parentForm.SuspendLayout();

            // Any exception from rebuilding or redrawing is ignored, and ResumeLayout still runs
            // afterwards.
            try
            {
                FillSearchTemplatePanel();

                parentForm.ForceRedraw();
            }
            catch
            {
            }

            parentForm.ResumeLayout();
        }

        private void LnkSearchLibrary_Click(object sender, EventArgs e)
        {
            txtSearchItem.Text = (sender as SyLinkLabel).Text;
            LaunchSearch();
        }

        private void LnkSearchLibrary_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter or Space on a focused link acts like a click, so templates can be used from
            // the keyboard.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                txtSearchItem.Text = (sender as SyLinkLabel).Text;
                LaunchSearch();
            }
        }

        #endregion Controls' Events

        #region Private helper functions

        /// <summary>
        /// Example: "Firefox :cat :update" becomes "firefox :cat :update". The :update modifier
        /// sets Status to NeedsUpdate, and :cat then sets Attribute to Category, which leaves
        /// SearchText as "firefox". The longer forms :category, :description and :publisher are
        /// checked before :cat, :descr and :pub. With the short form first, ":category" would leave
        /// "egory" in the text.
        /// </summary>
        public void LaunchSearch()
        {
            SPSSearchParameters search = new SPSSearchParameters();
            // Lowercasing makes the modifiers match regardless of how they are typed.
            var searchText = txtSearchItem.Text.Trim().ToLower();
            // Disabled means no status filter; any status modifier found below clears it.
            search.Status = SPSSearchParameters.StatusEnum.Disabled; // Show all items
            FiltersActive = false;

            if (!string.IsNullOrEmpty(searchText))
            {
                searchText = ProcessStatusParameter(searchText, ":available", SPSSearchParameters.StatusEnum.Available, search);
                searchText = ProcessStatusParameter(searchText, ":update", SPSSearchParameters.StatusEnum.NeedsUpdate, search);
                searchText = ProcessStatusParameter(searchText, ":newest", SPSSearchParameters.StatusEnum.Newest, search);
                searchText = ProcessStatusParameter(searchText, ":added", SPSSearchParameters.StatusEnum.Added, search);
                searchText = ProcessStatusParameter(searchText, ":auto", SPSSearchParameters.StatusEnum.Auto, search);

                searchText = ProcessAttributeParameter(searchText, ":name", SPSSearchParameters.AttributeEnum.Name, search);
                searchText = ProcessAttributeParameter(searchText, ":category", SPSSearchParameters.AttributeEnum.Category, search);
                searchText = ProcessAttributeParameter(searchText, ":cat", SPSSearchParameters.AttributeEnum.Category, search);
                searchText = ProcessAttributeParameter(searchText, ":description", SPSSearchParameters.AttributeEnum.Description, search);
                searchText = ProcessAttributeParameter(searchText, ":descr", SPSSearchParameters.AttributeEnum.Description, search);
                searchText = ProcessAttributeParameter(searchText, ":publisher", SPSSearchParameters.AttributeEnum.Publisher, search);
                searchText = ProcessAttributeParameter(searchText, ":pub", SPSSearchParameters.AttributeEnum.Publisher, search);

                search.SearchText = searchText.Trim();
                // Set for any non-empty input, even one made only of modifiers, which leaves
                // SearchText empty.
                FiltersActive = true;
            }

            OnSearchItem?.Invoke(search);
        }

        private string ProcessStatusParameter(string searchText, string searchOption, SPSSearchParameters.StatusEnum status, SPSSearchParameters instance)
        {
            // The option matches as a substring anywhere in the text, including inside a longer
            // word.
            if (searchText.IndexOf(searchOption) > -1)
            {
                // Replace removes every occurrence, so a repeated modifier counts once.
                searchText = searchText.Replace(searchOption, string.Empty);
                instance.Status = instance.Status | status; // Add the requested status
                // The flags accumulate. For example, ":available :added" yields Available | Added,
                // with Disabled cleared after the first match.
                instance.Status = instance.Status & ~SPSSearchParameters.StatusEnum.Disabled; // Clear SPSSearchParameters.StatusEnum.Disabled
            }

            return searchText;
        }

        private string ProcessAttributeParameter(string searchText, string searchOption, SPSSearchParameters.AttributeEnum attribute, SPSSearchParameters instance)
        {
            if (searchText.IndexOf(searchOption) > -1)
            {
                searchText = searchText.Replace(searchOption, string.Empty);
                // Attributes only accumulate and leave Status unchanged; ":name :pub" yields Name
                // | Publisher.
                instance.Attribute = instance.Attribute | attribute; // Add the requested attribute
            }

            return searchText;
        }

        /// <summary>
        /// Fills the search panel
        /// </summary>
        private void FillSearchTemplatePanel()
        {
            SuspendLayout();
            // The "Search pattern" heading appears only when at least one template exists.
            lblSearchHint.Visible = ConfigurationHelper.SPSSearchTemplateSettingsList.Count > 0;
            // Old links are removed before new ones are added, so repeated calls do not duplicate
            // entries.
            panelSearchTemplate.Controls.Clear();

            foreach (SPSSearchTemplateSettings searchTemplate in ConfigurationHelper.SPSSearchTemplateSettingsList)
            {
                var lnkSearchTemplate = new SyLinkLabel() { AutoSize = true };
                lnkSearchTemplate.Text = searchTemplate.Template;
                toolTip1.SetToolTip(lnkSearchTemplate, searchTemplate.Hint);

                panelSearchTemplate.Controls.Add(lnkSearchTemplate);
                // A flow break after each link puts every template on its own line.
                panelSearchTemplate.SetFlowBreak(lnkSearchTemplate, true);

                lnkSearchTemplate.Click += LnkSearchLibrary_Click;
                lnkSearchTemplate.KeyUp += LnkSearchLibrary_KeyUp;
            }

            // Add a dummy control as last item so we can see last item fully
            var lblPadding = new Label() { AutoSize = false };
            panelSearchTemplate.Controls.Add(lblPadding);
            panelSearchTemplate.SetFlowBreak(lblPadding, true);
            ResumeLayout();
        }

        /// <summary>
        /// Translates control's text.
        /// </summary>
        private void Translate()
        {
            // Sets the localized hint heading and the tooltips of the three buttons.
            lblSearchHint.Text = LangHelper.FormSPS_SearchHintTitle;
            toolTip1.SetToolTip(btnSearch, LangHelper.FormSPS_btnFilterSearch);
            toolTip1.SetToolTip(btnSearchReset, LangHelper.FormSPS_ResetSearchFilter);
            toolTip1.SetToolTip(btnSearchManager, LangHelper.FormSPS_SearchManager);
        }

        #endregion Private helper functions

        #region Component Designer generated code

        /// <summary>
        /// Builds a table with five columns and five rows. Row 0 is a 3-pixel spacer. Row 1 holds
        /// the text box across four columns, with the info icon in column 4. Row 2 holds the three
        /// 30-pixel buttons, row 3 holds the hint label, and row 4 holds the scrolling template
        /// panel that takes the remaining height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            toolTip1 = new SyToolTip(components);
            btnSearchReset = new SyMaterialButton();
            lblSearchHint = new Label();
            txtSearchItem = new SyTextbox();
            btnSearch = new SyMaterialButton();
            btnSearchManager = new SyMaterialButton();
            picInfoHints = new SyPictureBox();
            syTableLayoutPanel1 = new SyTableLayoutPanel();
            panelSearchTemplate = new FlowLayoutPanel();
            ((ISupportInitialize)picInfoHints).BeginInit();
            syTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            //
            // btnSearchReset
            //
            btnSearchReset.AllUpperCase = false;
            btnSearchReset.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSearchReset.BackColor = Color.Transparent;
            btnSearchReset.Depth = 0;
            btnSearchReset.FlatStyle = FlatStyle.Flat;
            btnSearchReset.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSearchReset.Icon = null;
            btnSearchReset.Location = new Point(0, 33);
            btnSearchReset.Margin = new Padding(0, 0, 5, 5);
            btnSearchReset.MouseState = MouseState.HOVER;
            btnSearchReset.Name = "btnSearchReset";
            btnSearchReset.Primary = false;
            btnSearchReset.Size = new Size(25, 25);
            btnSearchReset.TabIndex = 1;
            btnSearchReset.Text = "R";
            btnSearchReset.UseVisualStyleBackColor = false;
            //
            // lblSearchHint
            //
            lblSearchHint.AutoSize = true;
            syTableLayoutPanel1.SetColumnSpan(lblSearchHint, 4);
            lblSearchHint.Location = new Point(0, 63);
            lblSearchHint.Margin = new Padding(0);
            lblSearchHint.Name = "lblSearchHint";
            lblSearchHint.Size = new Size(83, 15);
            lblSearchHint.TabIndex = 4;
            lblSearchHint.Text = "Search pattern";
            //
            // txtSearchItem
            //
            txtSearchItem.BackColor = SystemColors.Control;
            txtSearchItem.BorderColor = Color.Silver;
            syTableLayoutPanel1.SetColumnSpan(txtSearchItem, 4);
            txtSearchItem.Dock = DockStyle.Fill;
            txtSearchItem.Location = new Point(0, 3);
            txtSearchItem.Margin = new Padding(0, 0, 0, 3);
            txtSearchItem.MaxLength = 250;
            txtSearchItem.Name = "txtSearchItem";
            txtSearchItem.Size = new Size(260, 23);
            txtSearchItem.TabIndex = 0;
            //
            // btnSearch
            //
            btnSearch.AllUpperCase = false;
            btnSearch.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSearch.BackColor = Color.Transparent;
            btnSearch.Depth = 0;
            btnSearch.FlatStyle = FlatStyle.Flat;
            btnSearch.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSearch.Icon = null;
            btnSearch.Location = new Point(30, 33);
            btnSearch.Margin = new Padding(0, 0, 5, 5);
            btnSearch.MouseState = MouseState.HOVER;
            btnSearch.Name = "btnSearch";
            btnSearch.Primary = false;
            btnSearch.Size = new Size(25, 25);
            btnSearch.TabIndex = 2;
            btnSearch.Text = "S";
            btnSearch.UseVisualStyleBackColor = false;
            //
            // btnSearchManager
            //
            btnSearchManager.AllUpperCase = false;
            btnSearchManager.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnSearchManager.BackColor = Color.Transparent;
            btnSearchManager.Depth = 0;
            btnSearchManager.FlatStyle = FlatStyle.Flat;
            btnSearchManager.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSearchManager.Icon = null;
            btnSearchManager.Location = new Point(60, 33);
            btnSearchManager.Margin = new Padding(0, 0, 5, 5);
            btnSearchManager.MouseState = MouseState.HOVER;
            btnSearchManager.Name = "btnSearchManager";
            btnSearchManager.Primary = false;
            btnSearchManager.Size = new Size(25, 25);
            btnSearchManager.TabIndex = 3;
            btnSearchManager.Text = "T";
            btnSearchManager.UseVisualStyleBackColor = false;
            //
            // picInfoHints
            //
            picInfoHints.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picInfoHints.BackColor = SystemColors.Control;
            picInfoHints.Location = new Point(263, 5);
            picInfoHints.Margin = new Padding(3, 2, 0, 0);
            picInfoHints.MaximumSize = new Size(25, 25);
            picInfoHints.Name = "picInfoHints";
            picInfoHints.Size = new Size(25, 25);
            picInfoHints.TabIndex = 11;
            picInfoHints.TabStop = false;
            //
            // syTableLayoutPanel1
            //
            syTableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            syTableLayoutPanel1.BackColor = Color.White;
            syTableLayoutPanel1.ColumnCount = 5;
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            syTableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            syTableLayoutPanel1.Controls.Add(panelSearchTemplate, 0, 4);
            syTableLayoutPanel1.Controls.Add(lblSearchHint, 0, 3);
            syTableLayoutPanel1.Controls.Add(txtSearchItem, 0, 1);
            syTableLayoutPanel1.Controls.Add(btnSearch, 1, 2);
            syTableLayoutPanel1.Controls.Add(btnSearchReset, 0, 2);
            syTableLayoutPanel1.Controls.Add(btnSearchManager, 2, 2);
            syTableLayoutPanel1.Controls.Add(picInfoHints, 4, 1);
            syTableLayoutPanel1.Dock = DockStyle.Fill;
            syTableLayoutPanel1.Location = new Point(0, 0);
            syTableLayoutPanel1.Name = "syTableLayoutPanel1";
            syTableLayoutPanel1.RowCount = 5;
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 3F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            syTableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            syTableLayoutPanel1.Size = new Size(288, 502);
            syTableLayoutPanel1.TabIndex = 12;
            //
            // panelSearchTemplate
            //
            panelSearchTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panelSearchTemplate.AutoScroll = true;
            syTableLayoutPanel1.SetColumnSpan(panelSearchTemplate, 5);
            panelSearchTemplate.Location = new Point(4, 86);
            panelSearchTemplate.Margin = new Padding(4, 3, 4, 3);
            panelSearchTemplate.Name = "panelSearchTemplate";
            panelSearchTemplate.Size = new Size(280, 413);
            panelSearchTemplate.TabIndex = 5;
            //
            // SySPSSearch
            //
            Controls.Add(syTableLayoutPanel1);
            Margin = new Padding(4, 3, 4, 3);
            Name = "SySPSSearch";
            Size = new Size(288, 502);
            ((ISupportInitialize)picInfoHints).EndInit();
            syTableLayoutPanel1.ResumeLayout(false);
            syTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion Component Designer generated code

        #endregion Private Interface
    }
}

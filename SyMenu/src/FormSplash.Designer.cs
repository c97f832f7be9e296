#region Usings

using SyMenu.Controls;

#endregion

namespace SyMenu
{
    partial class FormSplash
    {
        private System.Windows.Forms.Timer timerFadeInAndCloseForm;
        private SyLinkLabel linkCredits;
        private SyPanelTransparent pnlScroller;
        private SyPanelTransparent pnlScrollerParent;
        private SplashTableLayoutPanel tableLayoutPanel1;
        private SyLinkLabel linkWebSite;
        private System.Windows.Forms.PictureBox picPoweredBy;
        private System.Windows.Forms.Label lblScrollingCredits;
        private SyFlowLayoutPanel syFlowLayoutPanel1;

        private System.ComponentModel.IContainer components = null;

        #region Dispose(

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                timer.Dispose();
                timerMouseScroll.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Codice generato da Progettazione Windows Form

        /// <summary>Metodo necessario per il supporto della finestra di progettazione. Non modificare il contenuto di questo metodo con l'editor di codice.</summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            timerFadeInAndCloseForm = new System.Windows.Forms.Timer(components);
            linkCredits = new SyLinkLabel();
            tableLayoutPanel1 = new SplashTableLayoutPanel();
            picPoweredBy = new System.Windows.Forms.PictureBox();
            pnlScrollerParent = new SyPanelTransparent();
            pnlScroller = new SyPanelTransparent();
            syFlowLayoutPanel1 = new SyFlowLayoutPanel();
            lblScrollingCredits = new System.Windows.Forms.Label();
            linkWebSite = new SyLinkLabel();
            tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picPoweredBy).BeginInit();
            pnlScrollerParent.SuspendLayout();
            syFlowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // timerFadeInAndCloseForm
            // 
            timerFadeInAndCloseForm.Interval = 500;
            timerFadeInAndCloseForm.Tick += timerFadeInAndCloseForm_Tick;
            // 
            // linkCredits
            // 
            linkCredits.ActiveLinkColor = System.Drawing.SystemColors.Control;
            linkCredits.AutoSize = true;
            linkCredits.BackColor = System.Drawing.Color.Transparent;
            linkCredits.Font = new System.Drawing.Font("Segoe UI", 10F);
            linkCredits.ForeColor = System.Drawing.SystemColors.Control;
            linkCredits.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkCredits.LinkColor = System.Drawing.SystemColors.Control;
            linkCredits.Location = new System.Drawing.Point(215, 0);
            linkCredits.Margin = new System.Windows.Forms.Padding(0);
            linkCredits.Name = "linkCredits";
            linkCredits.Size = new System.Drawing.Size(63, 23);
            linkCredits.TabIndex = 3;
            linkCredits.TabStop = true;
            linkCredits.Text = "Credits";
            linkCredits.VisitedLinkColor = System.Drawing.SystemColors.Control;
            linkCredits.LinkClicked += linkCredits_LinkClicked;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tableLayoutPanel1.ColumnCount = 3;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            tableLayoutPanel1.Controls.Add(picPoweredBy, 0, 0);
            tableLayoutPanel1.Controls.Add(pnlScrollerParent, 0, 2);
            tableLayoutPanel1.Controls.Add(syFlowLayoutPanel1, 1, 3);
            tableLayoutPanel1.Controls.Add(linkWebSite, 0, 3);
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 2);
            tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66667F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableLayoutPanel1.Size = new System.Drawing.Size(548, 346);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // picPoweredBy
            // 
            picPoweredBy.BackColor = System.Drawing.Color.Transparent;
            picPoweredBy.BackgroundImage = Properties.Resources.SyMenuPoweredBy1;
            picPoweredBy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            tableLayoutPanel1.SetColumnSpan(picPoweredBy, 2);
            picPoweredBy.Location = new System.Drawing.Point(4, 3);
            picPoweredBy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            picPoweredBy.Name = "picPoweredBy";
            picPoweredBy.Size = new System.Drawing.Size(142, 23);
            picPoweredBy.TabIndex = 4;
            picPoweredBy.TabStop = false;
            picPoweredBy.Visible = false;
            picPoweredBy.Click += picPoweredBy_Click;
            picPoweredBy.MouseLeave += picPoweredBy_MouseLeave;
            picPoweredBy.MouseHover += picPoweredBy_MouseHover;
            // 
            // pnlScrollerParent
            // 
            pnlScrollerParent.BackColor = System.Drawing.Color.Transparent;
            tableLayoutPanel1.SetColumnSpan(pnlScrollerParent, 3);
            pnlScrollerParent.Controls.Add(pnlScroller);
            pnlScrollerParent.Location = new System.Drawing.Point(0, 225);
            pnlScrollerParent.Margin = new System.Windows.Forms.Padding(0);
            pnlScrollerParent.Name = "pnlScrollerParent";
            pnlScrollerParent.Size = new System.Drawing.Size(548, 93);
            pnlScrollerParent.TabIndex = 1;
            // 
            // pnlScroller
            // 
            pnlScroller.BackColor = System.Drawing.Color.Transparent;
            pnlScroller.Location = new System.Drawing.Point(0, 0);
            pnlScroller.Margin = new System.Windows.Forms.Padding(0);
            pnlScroller.Name = "pnlScroller";
            pnlScroller.Size = new System.Drawing.Size(548, 93);
            pnlScroller.TabIndex = 0;
            // 
            // syFlowLayoutPanel1
            // 
            syFlowLayoutPanel1.AutoSize = true;
            syFlowLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            syFlowLayoutPanel1.BorderColor = System.Drawing.Color.FromArgb(223, 238, 255);  // rgb(223,238,255)
            syFlowLayoutPanel1.BorderVisible = false;
            syFlowLayoutPanel1.BorderWidth = 1;
            tableLayoutPanel1.SetColumnSpan(syFlowLayoutPanel1, 2);
            syFlowLayoutPanel1.Controls.Add(lblScrollingCredits);
            syFlowLayoutPanel1.Controls.Add(linkCredits);
            syFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            syFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            syFlowLayoutPanel1.Location = new System.Drawing.Point(116, 323);
            syFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            syFlowLayoutPanel1.Name = "syFlowLayoutPanel1";
            syFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            syFlowLayoutPanel1.Size = new System.Drawing.Size(432, 23);
            syFlowLayoutPanel1.TabIndex = 5;
            // 
            // lblScrollingCredits
            // 
            lblScrollingCredits.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lblScrollingCredits.AutoSize = true;
            lblScrollingCredits.BackColor = System.Drawing.Color.Transparent;
            lblScrollingCredits.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblScrollingCredits.ForeColor = System.Drawing.SystemColors.Control;
            lblScrollingCredits.Location = new System.Drawing.Point(278, 0);
            lblScrollingCredits.Margin = new System.Windows.Forms.Padding(0);
            lblScrollingCredits.Name = "lblScrollingCredits";
            lblScrollingCredits.Size = new System.Drawing.Size(146, 23);
            lblScrollingCredits.TabIndex = 2;
            lblScrollingCredits.Text = "lblScrollingCredits";
            // 
            // linkWebSite
            // 
            linkWebSite.ActiveLinkColor = System.Drawing.SystemColors.Control;
            linkWebSite.AutoSize = true;
            linkWebSite.BackColor = System.Drawing.Color.Transparent;
            linkWebSite.Font = new System.Drawing.Font("Segoe UI", 10F);
            linkWebSite.ForeColor = System.Drawing.SystemColors.Control;
            linkWebSite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            linkWebSite.LinkColor = System.Drawing.SystemColors.Control;
            linkWebSite.Location = new System.Drawing.Point(8, 323);
            linkWebSite.Margin = new System.Windows.Forms.Padding(8, 0, 0, 0);
            linkWebSite.Name = "linkWebSite";
            linkWebSite.Size = new System.Drawing.Size(108, 23);
            linkWebSite.TabIndex = 0;
            linkWebSite.TabStop = true;
            linkWebSite.Text = "SyMenu v.XX";
            linkWebSite.VisitedLinkColor = System.Drawing.SystemColors.Control;
            linkWebSite.LinkClicked += linkWebSite_LinkClicked;
            // 
            // FormSplash
            // 
            BackColor = System.Drawing.Color.LightGray;
            BackgroundImage = (System.Drawing.Image)resources.GetObject("$this.BackgroundImage");
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            ClientSize = new System.Drawing.Size(686, 434);
            ControlBox = false;
            Controls.Add(tableLayoutPanel1);
            DoubleBuffered = true;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSplash";
            Opacity = 0D;
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            TopMost = true;
            Click += FormSplash_Click;
            KeyUp += FormSplash_KeyUp;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picPoweredBy).EndInit();
            pnlScrollerParent.ResumeLayout(false);
            syFlowLayoutPanel1.ResumeLayout(false);
            syFlowLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}

namespace SyMenu
{
    partial class FormSeparateLauncher
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TreeView treeViewItems;
        private SyMenu.Controls.SyButton btnRunAsItem;
        private SyMenu.Controls.SyButton btnExecuteItem;
        private SyMenu.Controls.SyButton btnOpenFolderItem;
        private SyMenu.Controls.SyButton btnPropertiesItem;
        private SyMenu.Controls.SyToolTip toolTip1;
        private SyMenu.Controls.SyButton btnExecuteElevatedItem;
        private System.Windows.Forms.TableLayoutPanel tblLayoutContainer;
        private System.Windows.Forms.FlowLayoutPanel pnlFlowExecutionCommands;
        private System.Windows.Forms.PictureBox picPinWindow;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.treeViewItems = new System.Windows.Forms.TreeView();
            this.btnRunAsItem = new SyMenu.Controls.SyButton();
            this.btnExecuteElevatedItem = new SyMenu.Controls.SyButton();
            this.btnExecuteItem = new SyMenu.Controls.SyButton();
            this.btnOpenFolderItem = new SyMenu.Controls.SyButton();
            this.btnPropertiesItem = new SyMenu.Controls.SyButton();
            this.toolTip1 = new SyMenu.Controls.SyToolTip(this.components);
            this.tblLayoutContainer = new System.Windows.Forms.TableLayoutPanel();
            this.pnlFlowExecutionCommands = new System.Windows.Forms.FlowLayoutPanel();
            this.picPinWindow = new System.Windows.Forms.PictureBox();
            this.tblLayoutContainer.SuspendLayout();
            this.pnlFlowExecutionCommands.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPinWindow)).BeginInit();
            this.SuspendLayout();
            // 
            // treeViewItems
            // 
            this.treeViewItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.treeViewItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tblLayoutContainer.SetColumnSpan(this.treeViewItems, 2);
            this.treeViewItems.HideSelection = false;
            this.treeViewItems.Location = new System.Drawing.Point(3, 3);
            this.treeViewItems.Name = "treeViewItems";
            this.treeViewItems.Size = new System.Drawing.Size(342, 409);
            this.treeViewItems.TabIndex = 0;
            this.treeViewItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewItems_AfterSelect);
            this.treeViewItems.KeyDown += treeViewItems_KeyDown;
            // 
            // btnRunAsItem
            // 
            this.btnRunAsItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRunAsItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunAsItem.Location = new System.Drawing.Point(270, 3);
            this.btnRunAsItem.Name = "btnRunAsItem";
            this.btnRunAsItem.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnRunAsItem.Size = new System.Drawing.Size(25, 25);
            this.btnRunAsItem.TabIndex = 4;
            // 
            // btnExecuteElevatedItem
            // 
            this.btnExecuteElevatedItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecuteElevatedItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecuteElevatedItem.Location = new System.Drawing.Point(239, 3);
            this.btnExecuteElevatedItem.Name = "btnExecuteElevatedItem";
            this.btnExecuteElevatedItem.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnExecuteElevatedItem.Size = new System.Drawing.Size(25, 25);
            this.btnExecuteElevatedItem.TabIndex = 3;
            // 
            // btnExecuteItem
            // 
            this.btnExecuteItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExecuteItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExecuteItem.Location = new System.Drawing.Point(146, 3);
            this.btnExecuteItem.Name = "btnExecuteItem";
            this.btnExecuteItem.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnExecuteItem.Size = new System.Drawing.Size(25, 25);
            this.btnExecuteItem.TabIndex = 0;
            // 
            // btnOpenFolderItem
            // 
            this.btnOpenFolderItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOpenFolderItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenFolderItem.Location = new System.Drawing.Point(208, 3);
            this.btnOpenFolderItem.Name = "btnOpenFolderItem";
            this.btnOpenFolderItem.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnOpenFolderItem.Size = new System.Drawing.Size(25, 25);
            this.btnOpenFolderItem.TabIndex = 2;
            // 
            // btnPropertiesItem
            // 
            this.btnPropertiesItem.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPropertiesItem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPropertiesItem.Location = new System.Drawing.Point(177, 3);
            this.btnPropertiesItem.Name = "btnPropertiesItem";
            this.btnPropertiesItem.Padding = new System.Windows.Forms.Padding(1, 1, 0, 0);
            this.btnPropertiesItem.Size = new System.Drawing.Size(25, 25);
            this.btnPropertiesItem.TabIndex = 1;
            // 
            // tblLayoutContainer
            // 
            this.tblLayoutContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.tblLayoutContainer.AutoSize = true;
            this.tblLayoutContainer.ColumnCount = 2;
            this.tblLayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tblLayoutContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutContainer.Controls.Add(this.treeViewItems, 0, 0);
            this.tblLayoutContainer.Controls.Add(this.pnlFlowExecutionCommands, 1, 1);
            this.tblLayoutContainer.Controls.Add(this.picPinWindow, 0, 1);
            this.tblLayoutContainer.Location = new System.Drawing.Point(1, 50);
            this.tblLayoutContainer.Name = "tblLayoutContainer";
            this.tblLayoutContainer.RowCount = 2;
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblLayoutContainer.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutContainer.Size = new System.Drawing.Size(348, 446);
            this.tblLayoutContainer.TabIndex = 0;
            // 
            // pnlFlowExecutionCommands
            // 
            this.pnlFlowExecutionCommands.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.pnlFlowExecutionCommands.AutoSize = true;
            this.pnlFlowExecutionCommands.Controls.Add(this.btnRunAsItem);
            this.pnlFlowExecutionCommands.Controls.Add(this.btnExecuteElevatedItem);
            this.pnlFlowExecutionCommands.Controls.Add(this.btnOpenFolderItem);
            this.pnlFlowExecutionCommands.Controls.Add(this.btnPropertiesItem);
            this.pnlFlowExecutionCommands.Controls.Add(this.btnExecuteItem);
            this.pnlFlowExecutionCommands.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlFlowExecutionCommands.Location = new System.Drawing.Point(50, 415);
            this.pnlFlowExecutionCommands.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFlowExecutionCommands.Name = "pnlFlowExecutionCommands";
            this.pnlFlowExecutionCommands.Size = new System.Drawing.Size(298, 31);
            this.pnlFlowExecutionCommands.TabIndex = 1;
            // 
            // picPinWindow
            // 
            this.picPinWindow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.picPinWindow.Location = new System.Drawing.Point(3, 423);
            this.picPinWindow.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
            this.picPinWindow.Name = "picPinWindow";
            this.picPinWindow.Size = new System.Drawing.Size(16, 20);
            this.picPinWindow.TabIndex = 3;
            this.picPinWindow.TabStop = false;
            this.picPinWindow.Tag = "";
            this.picPinWindow.Click += new System.EventHandler(this.picPinWindow_Click);
            // 
            // FormSeparateLauncher
            // 
            this.ClientSize = new System.Drawing.Size(350, 500);
            this.Controls.Add(this.tblLayoutContainer);
            this.MinimumSize = new System.Drawing.Size(250, 250);
            this.Name = "FormSeparateLauncher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SyMenu Separate launcher";
            this.tblLayoutContainer.ResumeLayout(false);
            this.tblLayoutContainer.PerformLayout();
            this.pnlFlowExecutionCommands.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPinWindow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

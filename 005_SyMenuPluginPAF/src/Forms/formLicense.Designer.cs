namespace SyMenu.Plugin.PAF.Forms
{
    partial class formLicense
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txtEula = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnRefuse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtEula
            // 
            this.txtEula.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEula.Location = new System.Drawing.Point(12, 12);
            this.txtEula.Multiline = true;
            this.txtEula.Name = "txtEula";
            this.txtEula.ReadOnly = true;
            this.txtEula.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEula.Size = new System.Drawing.Size(560, 380);
            this.txtEula.TabIndex = 0;
            // 
            // btnAccept
            // 
            this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAccept.Location = new System.Drawing.Point(366, 404);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(100, 38);
            this.btnAccept.TabIndex = 1;
            this.btnAccept.Text = "I accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            // 
            // btnRefuse
            // 
            this.btnRefuse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefuse.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRefuse.Location = new System.Drawing.Point(472, 404);
            this.btnRefuse.Name = "btnRefuse";
            this.btnRefuse.Size = new System.Drawing.Size(100, 38);
            this.btnRefuse.TabIndex = 2;
            this.btnRefuse.Text = "I refuse";
            this.btnRefuse.UseVisualStyleBackColor = true;
            // 
            // formLicense
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnRefuse;
            this.ClientSize = new System.Drawing.Size(584, 454);
            this.Controls.Add(this.btnRefuse);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.txtEula);
            this.MinimizeBox = false;
            this.Name = "formLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "License agreement";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtEula;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnRefuse;
    }
}

/*
 * Radio button that inherits MaterialSkin's MaterialRadioButton and adds only a components
 * container, which Dispose releases when it is present.
 */
using MaterialSkin.Controls;

namespace SyMenu.Controls
{
    public class SyRadioButton : MaterialRadioButton
    {
        private System.ComponentModel.IContainer components = null;

        public SyRadioButton()
        {

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);

        }
    }
}

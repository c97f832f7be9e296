/*
 * Material checkbox that chooses its FlatStyle once, in the constructor: Standard when visual
 * styles are active and Popup otherwise.
 */
using MaterialSkin.Controls;
using System.ComponentModel;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    public class SyCheckBox : MaterialCheckBox
    {

        private IContainer components = null;

        public SyCheckBox()
        {
            InitializeComponent();
            if (Application.RenderWithVisualStyles)
                base.FlatStyle = FlatStyle.Standard;
            else
                base.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// FlatStyle is shadowed by a getter that reports the base value and a setter that discards
        /// input, so designer or caller assignments cannot replace the constructor's choice.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new FlatStyle FlatStyle
        {
            get => base.FlatStyle;
            set {/* To prevent serilization */}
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
            // SyCheckBox
            this.ResumeLayout(false);

        }
    }

}

using System;
using System.Windows.Forms;

namespace SyMenu.Plugin.PAF.Forms
{
    /// <summary>
    /// Shows the licence of a program just installed; its one button closes it.
    /// </summary>
    public partial class formLicense : Form
    {
        #region --- Constructors ---
        public formLicense(string eula)
        {
            InitializeComponent();
            this.txtEula.Text = eula;
            this.txtEula.Select(0, 0);
        }
        #endregion --- Constructors ---
    }
}

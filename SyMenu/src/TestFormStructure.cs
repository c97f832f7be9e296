/*
 * Builds a MaterialForm that places a SyStructureBuilder on the left and sample MaterialSkin
 * buttons, checkbox, tabs, radio button and two SyTextbox controls on the right, all laid out by
 * InitializeComponent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using SyMenu.Controls;
using static SyMenu.Controls.SyStructureBuilder;

namespace SyMenu
{
	/// <summary>
	/// Test form that shows SyStructureBuilder next to sample MaterialSkin controls.
	/// </summary>
	public class TestFormStructure : MaterialForm
	{
		private SyStructureBuilder syStructureBuilder1;
		private MaterialFlatButton materialFlatButton1;
		private MaterialCheckBox materialCheckBox1;
		private MaterialTabControl materialTabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private MaterialRadioButton materialRadioButton1;
		private SyTextbox syTextbox1;
		private SyTextbox syTextbox2;

		/// <summary>
		/// Never assigned in InitializeComponent, so Dispose only forwards to the base.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TestFormStructure()
		{
			InitializeComponent();
			// The debug command panel is made visible here, for testing.
			syStructureBuilder1.panelDebugCommand.Visible = true;
		}
		protected override void Dispose(bool disposing) 
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// syTextbox1 and syTextbox2 both have TabIndex 5, so the tab order between them follows
		/// their order in Controls.
		/// </summary>
		private void InitializeComponent()
		{
			syStructureBuilder1 = new SyStructureBuilder();
			materialFlatButton1 = new MaterialFlatButton();
			materialCheckBox1 = new MaterialCheckBox();
			materialTabControl1 = new MaterialTabControl();
			tabPage1 = new TabPage();
			tabPage2 = new TabPage();
			materialRadioButton1 = new MaterialRadioButton();
			syTextbox1 = new Controls.SyTextbox();
			syTextbox2 = new Controls.SyTextbox();
			materialTabControl1.SuspendLayout();
			SuspendLayout();
			// 
			// syStructureBuilder1
			// 
			syStructureBuilder1.AutoSize = true;
			syStructureBuilder1.Location = new System.Drawing.Point(12, 72);
			syStructureBuilder1.Margin = new Padding(4, 3, 4, 3);
			syStructureBuilder1.Name = "syStructureBuilder1";
			syStructureBuilder1.Size = new Size(463, 414);
			syStructureBuilder1.TabIndex = 0;
			// 
			// materialFlatButton1
			// 
			materialFlatButton1.AllUpperCase = false;
			materialFlatButton1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			materialFlatButton1.Depth = 0;
			materialFlatButton1.Icon = null;
			materialFlatButton1.Location = new System.Drawing.Point(600, 366);
			materialFlatButton1.MouseState = MaterialSkin.MouseState.HOVER;
			materialFlatButton1.Name = "materialFlatButton1";
			materialFlatButton1.Primary = false;
			materialFlatButton1.Size = new Size(186, 36);
			materialFlatButton1.TabIndex = 1;
			materialFlatButton1.Text = "materialFlatButton1";
			materialFlatButton1.UseVisualStyleBackColor = true;
			// 
			// materialCheckBox1
			// 
			materialCheckBox1.AutoSize = true;
			materialCheckBox1.Depth = 0;
			materialCheckBox1.Font = new System.Drawing.Font("Segoe UI", 9F);
			materialCheckBox1.Location = new System.Drawing.Point(600, 420);
			materialCheckBox1.MouseLocation = new System.Drawing.Point(-1, -1);
			materialCheckBox1.MouseState = MaterialSkin.MouseState.HOVER;
			materialCheckBox1.Name = "materialCheckBox1";
			materialCheckBox1.Ripple = false;
			materialCheckBox1.Size = new Size(142, 25);
			materialCheckBox1.TabIndex = 2;
			materialCheckBox1.Text = "materialCheckBox1";
			materialCheckBox1.UseVisualStyleBackColor = true;
			// 
			// materialTabControl1
			// 
			materialTabControl1.Controls.Add(tabPage1);
			materialTabControl1.Controls.Add(tabPage2);
			materialTabControl1.Depth = 0;
			materialTabControl1.Location = new System.Drawing.Point(600, 234);
			materialTabControl1.MouseState = MaterialSkin.MouseState.HOVER;
			materialTabControl1.Name = "materialTabControl1";
			materialTabControl1.SelectedIndex = 0;
			materialTabControl1.Size = new Size(200, 100);
			materialTabControl1.TabIndex = 3;
			// 
			// tabPage1
			// 
			tabPage1.Location = new System.Drawing.Point(4, 24);
			tabPage1.Name = "tabPage1";
			tabPage1.Padding = new Padding(3);
			tabPage1.Size = new Size(192, 72);
			tabPage1.TabIndex = 0;
			tabPage1.Text = "tabPage1";
			tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			tabPage2.Location = new System.Drawing.Point(4, 24);
			tabPage2.Name = "tabPage2";
			tabPage2.Padding = new Padding(3);
			tabPage2.Size = new Size(192, 72);
			tabPage2.TabIndex = 1;
			tabPage2.Text = "tabPage2";
			tabPage2.UseVisualStyleBackColor = true;
			// 
			// materialRadioButton1
			// 
			materialRadioButton1.AutoSize = true;
			materialRadioButton1.Depth = 0;
			materialRadioButton1.Font = new System.Drawing.Font("Segoe UI", 10F);
			materialRadioButton1.Location = new System.Drawing.Point(604, 456);
			materialRadioButton1.MouseLocation = new System.Drawing.Point(-1, -1);
			materialRadioButton1.MouseState = MaterialSkin.MouseState.HOVER;
			materialRadioButton1.Name = "materialRadioButton1";
			materialRadioButton1.Ripple = false;
			materialRadioButton1.Size = new Size(196, 30);
			materialRadioButton1.TabIndex = 4;
			materialRadioButton1.TabStop = true;
			materialRadioButton1.Text = "GgpmaterialRadioButton1";
			materialRadioButton1.UseVisualStyleBackColor = true;
			// 
			// syTextbox1
			// 
			syTextbox1.BorderColor = Color.Silver;
			syTextbox1.Location = new System.Drawing.Point(607, 169);
			syTextbox1.Name = "syTextbox1";
			syTextbox1.Size = new Size(205, 23);
			syTextbox1.TabIndex = 5;
			// 
			// syTextbox2
			// 
			syTextbox2.BorderColor = Color.Silver;
			syTextbox2.Location = new System.Drawing.Point(607, 58);
			syTextbox2.Multiline = true;
			syTextbox2.Name = "syTextbox2";
			syTextbox2.ScrollBars = ScrollBars.Vertical;
			syTextbox2.Size = new Size(205, 91);
			syTextbox2.TabIndex = 5;
			// 
			// TestFormStructure
			// 
			ClientSize = new Size(939, 676);
			Controls.Add(syTextbox2);
			Controls.Add(syTextbox1);
			Controls.Add(materialRadioButton1);
			Controls.Add(materialTabControl1);
			Controls.Add(materialCheckBox1);
			Controls.Add(materialFlatButton1);
			Controls.Add(syStructureBuilder1);
			Name = "TestFormStructure";
			Text = "TestForm";
			materialTabControl1.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}

/*
 * Shows the credits as a column of labels, links and a logo that scrolls upward by itself inside a
 * clipped frame. The constructor stacks each element into pnlScroller, which sits inside
 * pnlScrollerParent, advancing the running y-cursor _PositionY. A System.Timers timer fires every
 * 40 ms and posts ScrollPanelAuto to the UI thread. That method moves the panel up one pixel,
 * unless the pointer rests on a link: then it shows the link target in the status bar, sets a hand
 * cursor and holds the panel still. The mouse wheel pauses auto-scroll and scrolls by hand, and a
 * 0.5 s one-shot timer resumes it. Past its end the panel jumps back to the top.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.Reflection;
using System.Timers;

using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu
{
	public class FormCredits : SyFormBanner
	{
		#region *** Controls ***

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel pnlContainer;
		private SyMenu.Controls.SyButton btnOk;
		private System.Windows.Forms.Panel pnlScrollerParent;
		private System.Windows.Forms.Panel pnlScroller;
		private System.Windows.Forms.Label lblStatusBar;

		#endregion

		#region *** Scroll attributes ***

		int _PositionY { get; set; }

		Font _SyCreditsFontContent = new Font(FormHelper.SyFontCredits.Families[0], 20);
		Font _SyCreditsFontContentUnderline = new Font(FormHelper.SyFontCredits.Families[0], 20, FontStyle.Underline);
		Font _SyCreditsFontTitle = new Font(FormHelper.SyFontCredits.Families[0], 14);
		System.Timers.Timer timer = new System.Timers.Timer();
		System.Timers.Timer timerMouseScroll = new System.Timers.Timer();

		#endregion

		#region *** Events ***

		public FormCredits()
		{
			InitializeComponent();
			Size = new Size(500, 466);
			Translate();

			#region *** Scroller ***

			// The first element is placed one frame height plus 5 below the panel top, so the
			// frame starts blank and content scrolls in from below; with a 320-high frame it
			// begins at y = 325.
			_PositionY = pnlScroller.Parent.Height + 5;

			// The starting size is only a base; AddControl grows the height as elements are
			// stacked.
			pnlScroller.Size = pnlScroller.Parent.Size;
			ResetPanelLocation();
			
			#endregion

			AddElements();

			#region *** Event handling ***

			this.MouseWheel +=new MouseEventHandler(FormCredits_MouseWheel);

			timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
			timer.Interval = 40;
			timer.Start();

			timerMouseScroll.Elapsed += new ElapsedEventHandler(timerMouseScroll_Elapsed);
			timerMouseScroll.Interval = 500; // 0.5 sec

			#endregion
		}

		void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Elapsed fires on a thread-pool thread and the timer starts in the constructor,
			// before any window handle exists; BeginInvoke needs a handle, so ticks before then
			// are dropped.
			if (pnlScroller.IsHandleCreated)
			{
				this.BeginInvoke(new AppDelegate.CallbackFromSecondaryThread(ScrollPanelAuto));
			}
		}

		void timerMouseScroll_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stopping itself makes this timer one-shot: it fires once, 0.5 s after the last wheel
			// notch, and hands back to auto-scroll.
			timerMouseScroll.Stop();
			timer.Start();
		}

		private void FormCredits_MouseWheel(object sender, MouseEventArgs e)
		{
			timer.Stop();
			timerMouseScroll.Stop();
			timerMouseScroll.Start();
			// One wheel notch of delta 120 gives -12, which moves the panel down 12 pixels so
			// earlier content returns; a notch toward the user (-120) advances by 12.
			ScrollPanel(-e.Delta / 10);
		}

		private void btnOk_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		void link_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start((sender as Label).Tag.ToString());
		}

		#endregion

		#region *** New methods ***

		private void AddSpacer(int numberOfSpacer)
		{
			// Each spacer unit is 10 pixels of empty space, so AddSpacer(4) leaves 40.
			_PositionY += 10 * numberOfSpacer;
		}

		private void AddLabel(string text)
		{
			AddLabel(text, false);
		}

		private void AddLabel(string text, bool isTitle)
		{
			AddControl(new Label(), text, isTitle);
		}

		private void AddLink(string text, string url, bool isTitle)
		{
			AddControl(new Label(), text, isTitle, url);
		}

		private void AddImage(Image image)
		{
			PictureBox p = new PictureBox();
			p.Image = image;
			p.Size = new Size(image.Size.Width, image.Size.Height);
			AddControl(p);
		}

		private void AddControl(Control c, string text, bool? isTitle, object tag)
		{
			#region *** Setup ***

			// Images pass null and keep their font; titles get the 14-point font and content the
			// 20-point one.
			if (isTitle.HasValue) c.Font = (isTitle ?? false) ? _SyCreditsFontTitle : _SyCreditsFontContent;
			if (!String.IsNullOrEmpty(text))
			{
				c.ForeColor = Color.FromArgb(234, 234, 234);
				c.Text = text;
			}
			// A tag marks a link: the underline font overrides the size chosen above, clicks open
			// the tag, and ScrollPanelAuto uses a non-null Tag to spot links, casting the control
			// to Label.
			if (tag != null)
			{
				c.Tag = tag;
				c.Click += new EventHandler(link_Click);
				c.Font = _SyCreditsFontContentUnderline;
			}

			#endregion

			if (c is Label)
			{
				Label l = c as Label;
				l.TextAlign = ContentAlignment.MiddleCenter;
				// AutoSize is set before the control is placed, because the centering and stacking
				// below read c.Size.
				l.AutoSize = true;
			}

			#region *** Hosting ***

			pnlScroller.Controls.Add(c);
			// Centers horizontally in the frame; a 486-wide frame and a 200-wide label give x =
			// 143.
			c.Location = new Point((pnlScroller.Parent.Width - c.Size.Width) / 2, _PositionY);
			// The cursor moves past the control plus a 3-pixel gap, and the panel height follows
			// the cursor.
			_PositionY += c.Size.Height + 3;
			pnlScroller.Size = new Size(pnlScroller.Size.Width, _PositionY);

			#endregion
		}

		private void AddControl(Control c, string text, bool? isTitle)
		{
			AddControl(c, text, isTitle, null);
		}

		private void AddControl(Control c)
		{
			AddControl(c, null, null, null);
		}

		private void ScrollPanelAuto()
		{
			if (pnlScrollerParent.RectangleToScreen(pnlScrollerParent.ClientRectangle).Contains(Cursor.Position))
			{
				Control cChild = pnlScroller.GetChildAtPoint(pnlScroller.PointToClient(Cursor.Position));
				if (cChild != null && cChild.Tag != null)
				{
					lblStatusBar.Text = (cChild as Label).Tag.ToString();
					this.Cursor = Cursors.Hand;
					return;
				}

				this.Cursor = Cursors.Arrow;
			}

			// This is reached when the pointer is outside the frame or not over a link.
			ScrollPanel(1);
		}

		private void ScrollPanel(int pointToScroll)
		{
			lblStatusBar.Text = String.Empty;

			pnlScrollerParent.SuspendLayout();
			int newPosition = pnlScroller.Location.Y - pointToScroll;
			// This clamp keeps the panel from going below its top position, so scrolling back with
			// the wheel stops at the start.
			if (newPosition > 0) newPosition = 0;
			// The wrap comes once the panel bottom would rise above the frame bottom; a 1500-high
			// panel in a 320-high frame wraps below y = -1180.
			if (newPosition < -(pnlScroller.Size.Height - pnlScroller.Parent.Size.Height))
			{
				ResetPanelLocation();
				newPosition = 0;
			}

			pnlScroller.Location = new Point(0, newPosition);
			pnlScrollerParent.ResumeLayout();
		}

		private void ResetPanelLocation()
		{
			pnlScroller.Location = new Point(0, 0);
		}

		private void AddElements()
		{
			#region *** Logo ***

			// The logo comes from a resource embedded in the running assembly.
			Image img = new Bitmap(Assembly.GetExecutingAssembly().GetManifestResourceStream("SyMenu.Resources.SyMenuLogo.gif"));
			AddImage(img);

			#endregion

			#region *** Components ***

			AddSpacer(6);

			#region *** Part 1 ***

			AddLabel("Author", true);
			AddLink("Marco Ferri", "http://author.example/", false);

			AddSpacer(4);

			AddLabel("From an original idea of", true);
			AddLink("Luca Conti", "http://idea.example/", false);

			#endregion

			#region *** Part 2 ***

			AddSpacer(4);

			AddLabel("Translators", true);
			AddLabel("Marco Ferri - English and Italian");
			AddLabel("Diego Ortega - Spanish");
			AddLink("Lin Wei - Chinese (Traditional)", "http://zh-tw.translator.example/", false);
			AddLink("Peter Novak - Slovak", "http://sk.translator.example/", false);
			AddLabel("Pieter de Vries - Dutch");
			AddLink("Paulo Costa - Portuguese-Brazilian", "http://pt-br.translator.example/", false);
			AddLink("Zhang Min - Chinese (simplified)", "http://zh-cn.translator.example", false);
			AddLink("Julien Martin - French", "mailto:fr.translator@mail.example", false);
			AddLink("Tomasz Nowak - Polish", "http://pl.translator.example", false);
			AddLink("Emre Yilmaz - Turkish", "http://tr.translator.example", false);
			AddLink("Gábor Kovács - Hungarian", "http://hu.translator.example", false);
			AddLink("Lars Lindqvist - Swedish", "http://sv.translator.example", false);
			AddLink("Anna Weber - German", "mailto:de.translator@mail.example", false);
			AddLabel("Mikko Virtanen - Finnish");
			AddLabel("Ivan Petrov - Russian");

			#endregion

			#region *** Part 3 ***

			AddSpacer(4);

			AddLabel("Graphics by", true);
			AddLink("Pixel Studio", "http://graphics.example", false);

			#endregion

			#region *** Part 4 ***

			AddSpacer(4);

			AddLabel("Icon set", true);
			AddLink("Alex Reed - FamFamFam silk icon", "http://silk-icons.example/", false);
			AddLink("Kenji Sato - Fugue Icons", "http://fugue-icons.example/", false);

			#endregion

			AddSpacer(30);
			AddLabel("Many thanks to all!", true);

			#endregion

			// Adding one frame height plus 5 of trailing space scrolls the last line fully out
			// before the wrap. Blank space at the end then meets the same blank lead-in at the
			// top, so the jump cannot be seen.
			pnlScroller.Size = new Size(pnlScroller.Size.Width, pnlScroller.Size.Height + pnlScroller.Parent.Height + 5);
		}
		#endregion

		public override void Translate()
		{
			base.Translate();
			this.Text = LangHelper.FormCredits;
			btnOk.Text = LangHelper.FormGeneric_Ok;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Disposing the timers stops them from posting further scroll calls to a closed
				// form.
				timer.Dispose();
				timerMouseScroll.Dispose();
			}
			if (disposing && (components != null)) components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.pnlContainer = new System.Windows.Forms.Panel();
			this.lblStatusBar = new System.Windows.Forms.Label();
			this.pnlScrollerParent = new System.Windows.Forms.Panel();
			this.pnlScroller = new System.Windows.Forms.Panel();
			this.btnOk = new SyMenu.Controls.SyButton();
			this.pnlContainer.SuspendLayout();
			this.pnlScrollerParent.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlContainer
			// 
			this.pnlContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pnlContainer.Controls.Add(this.lblStatusBar);
			this.pnlContainer.Controls.Add(this.pnlScrollerParent);
			this.pnlContainer.Controls.Add(this.btnOk);
			this.pnlContainer.Location = new System.Drawing.Point(1, 71);
			this.pnlContainer.Name = "pnlContainer";
			this.pnlContainer.Size = new System.Drawing.Size(490, 362);
			this.pnlContainer.TabIndex = 7;
			// 
			// lblStatusBar
			// 
			this.lblStatusBar.AutoSize = true;
			this.lblStatusBar.BackColor = System.Drawing.SystemColors.Control;
			this.lblStatusBar.ForeColor = System.Drawing.Color.Gray;
			this.lblStatusBar.Location = new System.Drawing.Point(3, 341);
			this.lblStatusBar.Name = "lblStatusBar";
			this.lblStatusBar.Size = new System.Drawing.Size(63, 13);
			this.lblStatusBar.TabIndex = 4;
			this.lblStatusBar.Text = "lblStatusBar";
			// 
			// pnlScrollerParent
			// 
			this.pnlScrollerParent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlScrollerParent.Controls.Add(this.pnlScroller);
			this.pnlScrollerParent.Location = new System.Drawing.Point(3, 3);
			this.pnlScrollerParent.Name = "pnlScrollerParent";
			this.pnlScrollerParent.Size = new System.Drawing.Size(486, 320);
			this.pnlScrollerParent.TabIndex = 3;
			// 
			// pnlScroller
			// 
			this.pnlScroller.BackColor = System.Drawing.Color.Black;
			this.pnlScroller.Location = new System.Drawing.Point(44, 83);
			this.pnlScroller.Name = "pnlScroller";
			this.pnlScroller.Size = new System.Drawing.Size(200, 100);
			this.pnlScroller.TabIndex = 0;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(399, 329);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(90, 25);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// FormCredits
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(494, 440);
			this.Controls.Add(this.pnlContainer);
			this.Name = "FormCredits";
			this.Text = "FormCredits";
			this.Controls.SetChildIndex(this.pnlContainer, 0);
			this.pnlContainer.ResumeLayout(false);
			this.pnlContainer.PerformLayout();
			this.pnlScrollerParent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}

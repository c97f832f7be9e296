using System;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Windows;

namespace SyMenu
{
    /// <summary>
    /// The Start menu button: a small borderless top-most window with SyMenu's icon, at the place
    /// kept for this computer or else at the bottom-left corner of the primary screen. A click shows
    /// the main menu; a drag moves the button and keeps its new place in the configuration.
    /// </summary>
    public class FormStartMenuButton : Form
    {
        private readonly Action _ShowMenu;
        private Point _MouseDownLocation;
        private bool _IsDragging;

        public FormStartMenuButton(Action showMenu)
        {
            _ShowMenu = showMenu;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(40, 40);
            BackColor = ColorsHelper.BackColor1;
            BackgroundImage = AppIconsFull.SyMenu.ToBitmapSafe();
            BackgroundImageLayout = ImageLayout.Center;
            Text = ConfigurationHelper.AppTitle;
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            Location = ConfigurationHelper.StartMenuButtonLocation ?? new Point(screen.Left, screen.Bottom - Height);
        }

        /// <summary>
        /// With the taskbar option the button is placed on the taskbar window, when there is one.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            IntPtr taskbar = ConfigurationHelper.StartMenuButtonInTaskbar ? WindowsAPI.FindWindow("Shell_TrayWnd", null) : IntPtr.Zero;
            if (taskbar != IntPtr.Zero)
                WindowsAPI.SetParent(Handle, taskbar);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _MouseDownLocation = e.Location;
            _IsDragging = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (_IsDragging || Math.Abs(e.X - _MouseDownLocation.X) + Math.Abs(e.Y - _MouseDownLocation.Y) > SystemInformation.DragSize.Width))
            {
                _IsDragging = true;
                Location = new Point(Left + e.X - _MouseDownLocation.X, Top + e.Y - _MouseDownLocation.Y);
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_IsDragging)
            {
                _IsDragging = false;
                ConfigurationHelper.StartMenuButtonLocation = Location;
                ConfigurationHelper.SaveXmlConfig();
            }
            else if (e.Button == MouseButtons.Left)
            {
                _ShowMenu();
            }
        }
    }
}

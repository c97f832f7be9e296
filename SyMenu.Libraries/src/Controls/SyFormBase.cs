/*
 * Base window for the application's forms that can restyle every child control's font and pause or
 * resume painting of a control. Redraw is switched with the Win32 WM_SETREDRAW message, sent
 * straight to the control's default window procedure. A list of control names counts nested
 * pauses, so only the first SuspendDrawing and the matching last ResumeDrawing send a message.
 * Calls must come in Suspend/Resume pairs per control name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Controls
{
    public class SyFormBase : System.Windows.Forms.Form
    {
        /// <summary>
        /// Win32 WM_SETREDRAW message; wParam 0 stops painting and a nonzero wParam starts it
        /// again.
        /// </summary>
        private const int WM_SETREDRAW = 11;
        /// <summary>
        /// Holds one entry per pending suspend, keyed by control name; duplicate entries are the
        /// nesting count.
        /// </summary>
        private List<string> ControlSuspendedList = new List<string>();
        private object suspendResumeLocker = new object();
        private IContainer components;

        public SyFormBase()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Walks the whole control tree below the form and gives each control the normal font; the
        /// form's own Font is left unchanged. The delegate variable is first set to null so the
        /// anonymous method can call itself through it.
        /// </summary>
        public virtual void Translate()
        {
            AppDelegate.RecursionControlDelegateVoid recControl = null;
            recControl = delegate (Control parent)
            {
                foreach (Control c in parent.Controls)
                {
                    c.Font = FontHelper.GetSyMenuNormalFont();
                    if (c.HasChildren == true)
                    {
                        recControl(c);
                    }
                }
            };
            recControl(this);
        }

        public void SuspendDrawing(Control control)
        {
            SuspendResumeThreadSafe(control, StateEnum.Suspend);
        }

        public void ResumeDrawing(Control control)
        {
            SuspendResumeThreadSafe(control, StateEnum.Resume);
        }

        private void SuspendResumeThreadSafe(Control control, StateEnum suspendResumeState)
        {
            lock (this.suspendResumeLocker)
            {
                switch (suspendResumeState)
                {
                    case StateEnum.Suspend:
                        this.ControlSuspendedList.Add(control.Name);
                        // Two or more entries mean an earlier call already stopped painting, so no
                        // second message is sent.
                        if (this.ControlSuspendedList.FindAll(delegate (string currElement) { return currElement == control.Name; }).Count > 1) return;

                        Message msgSuspending = Message.Create(control.Handle, WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
                        NativeWindow window = NativeWindow.FromHandle(control.Handle);
                        window.DefWndProc(ref msgSuspending);
                        break;

                    case StateEnum.Resume:
                        this.ControlSuspendedList.Remove(control.Name);
                        // Painting restarts only when the last entry for this name is gone; for
                        // example, two suspends then one resume leave one entry, and the control
                        // stays frozen.
                        if (this.ControlSuspendedList.FindAll(delegate (string currElement) { return currElement == control.Name; }).Count > 0) return;

                        IntPtr wparam = new IntPtr(1);
                        Message msgResuming = Message.Create(control.Handle, WM_SETREDRAW, wparam, IntPtr.Zero);
                        window = NativeWindow.FromHandle(control.Handle);
                        window.DefWndProc(ref msgResuming);
                        // Invalidate then Refresh repaint at once whatever was skipped while
                        // drawing was off.
                        control.Invalidate();
                        control.Refresh();
                        break;
                }
            }
        }

        private enum StateEnum : int { Resume, Suspend }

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
            this.components = new Container();
            this.ClientSize = new Size(800, 450);
            this.Text = "SyFormBase";
        }


    }
}

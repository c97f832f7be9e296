using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// Tool strip text box with a grey watermark shown while it is empty and unfocused, and events
    /// for the arrow keys so the owner can move through a result list (Up/Down) or leave the box
    /// towards the menu items (Left/Right).
    /// </summary>
    public class SyToolStripTextBox : ToolStripTextBox
    {
        private bool _IsWatermarkShown = false;
        private bool _IsSettingText = false;
        private Color _ForeColorNormal = SystemColors.WindowText;

        public event EventHandler SyNextItem;
        public event EventHandler SyPreviousItem;
        public event EventHandler SyCursorLeft;
        public event EventHandler SyCursorRight;

        public SyToolStripTextBox()
        {
            // The box keeps the width it is given instead of following its text.
            AutoSize = false;
            GotFocus += SyToolStripTextBox_GotFocus;
            LostFocus += SyToolStripTextBox_LostFocus;
            KeyDown += SyToolStripTextBox_KeyDown;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string WatermarkText { get; set; } = string.Empty;

        /// <summary>
        /// Shows the watermark again when the box is empty (or still shows an older watermark)
        /// and has no focus; call it after changing WatermarkText.
        /// </summary>
        public void ResetWatermark()
        {
            if (Focused) return;
            if (Text.Length == 0 || _IsWatermarkShown)
            {
                SetTextByCode(WatermarkText);
                _IsWatermarkShown = !string.IsNullOrEmpty(WatermarkText);
                ForeColor = _IsWatermarkShown ? Color.Gray : _ForeColorNormal;
            }
        }

        private void SetTextByCode(string text)
        {
            _IsSettingText = true;
            Text = text;
            _IsSettingText = false;
        }

        private void SyToolStripTextBox_GotFocus(object sender, EventArgs e)
        {
            if (_IsWatermarkShown)
            {
                _IsWatermarkShown = false;
                SetTextByCode(string.Empty);
                ForeColor = _ForeColorNormal;
            }
        }

        private void SyToolStripTextBox_LostFocus(object sender, EventArgs e)
        {
            ResetWatermark();
        }

        protected override void OnBoundsChanged()
        {
            // The hosted box takes the width of the item (Mono leaves it at its own tiny width).
            if (TextBox != null && TextBox.Width != Width) TextBox.Width = Width;
            base.OnBoundsChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // Text cleared by the owner while the box has no focus shows the watermark again.
            if (!_IsSettingText && !_IsWatermarkShown && Text.Length == 0 && !Focused)
            {
                ResetWatermark();
            }
        }

        private void SyToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Down:
                    SyNextItem?.Invoke(this, EventArgs.Empty);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    SyPreviousItem?.Invoke(this, EventArgs.Empty);
                    e.Handled = true;
                    break;
                case Keys.Left:
                    SyCursorLeft?.Invoke(this, EventArgs.Empty);
                    break;
                case Keys.Right:
                    SyCursorRight?.Invoke(this, EventArgs.Empty);
                    break;
            }
        }
    }
}

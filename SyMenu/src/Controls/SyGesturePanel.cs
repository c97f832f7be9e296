/*
 * Panel of gesture choices that binds one gesture to the item given to SetCurrentItem. LoadGesture
 * adds one image radio and one label for each GestureList entry, three pairs per row, and then a
 * remove button. The radio Name is the gesture key, and both radio and label Tag hold the guid of
 * the linked item. Checking, unchecking or removing updates GestureList, the tags and label text,
 * and raises ChangeGesture. SetCurrentItem must run before user input, because the handlers link
 * gestures to CurrentItemGuid and CurrentItemName.
 */
using SyMenu.Entities;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using static SyMenu.Libraries.Entities.AppDelegate;

namespace SyMenu.Controls
{
    public class SyGesturePanel : FlowLayoutPanel
    {
        /// <summary>
        /// Raised with an item guid and a gesture key when a link is made, or with null as the key
        /// when a link is removed.
        /// </summary>
        public event CurrentItemGestureChange ChangeGesture;
       
        private Size _RadioSize = new Size(23, 23);
        private Size _LabelSize = new Size(100, 20);
        private string CurrentItemGuid { get; set; }
        private string CurrentItemName { get; set; }
        public SyGesturePanel()
        {
            Location = new Point(3, 10);
            AutoSize = true;
            Padding = new Padding(5, 10, 5, 10);
            LoadGesture();
        }

        /// <summary>
        /// Returns the key of the first radio whose Tag equals the current item guid, or empty if
        /// no radio is linked to it.
        /// </summary>
        public string GetCurrentItemGesture()
        {
            foreach (Control control in Controls)
            {
                if(control is RadioButton)
                {
                    var radio = control as RadioButton;
                    if(radio.Tag.ToString() == CurrentItemGuid)
                    {
                        return radio.Name;
                    }
                }
            }
            return string.Empty;
        }

        public void SetCurrentItem(string guid, string name)
        {
            CurrentItemGuid = guid;
            CurrentItemName = name;
            foreach (Control control in Controls)
            {
                if (control is RadioButton)
                {
                    var radio = control as RadioButton;
                    // The link is read from GestureList, not from the radio Tag: gestures that are
                    // free or linked to this item stay enabled, and all others are disabled.
                    var itemGuid = GestureList.GetSyItemFromGestureKey(radio.Name);
                    if (string.IsNullOrEmpty(itemGuid) || itemGuid == guid)
                    {
                        radio.Enabled = true;
                    }
                    else
                    {
                        radio.Enabled = false;
                    }
                    
                    // Checking raises rdb_CheckedChanged, which links the gesture to the current
                    // item again and raises ChangeGesture.
                    if (itemGuid == guid) { radio.Checked = true; }
                }
                if (control is Label)
                {
                    var label = control as Label;
                    // The color is reset first, so only a label tagged with another item's guid
                    // turns gray; free labels (empty Tag), this item's label and labels with a
                    // null Tag keep the normal color.
                    label.ForeColor = SystemColors.ControlText;

                    if (control.Tag == null) { continue; }
                    if(control.Tag.ToString() != string.Empty && control.Tag.ToString() != guid)
                    {
                        label.ForeColor = SystemColors.GrayText;
                    }
                }
            }
        }

        private void LoadGesture()
        {
            SuspendLayout();
            Controls.Clear();
            var list = GestureList.GetList();
            var i = 0;
            foreach (var gesture in list)
            {
                // Each gesture key must match an embedded PNG resource under
                // SyMenu.Resources.Gestures.
                var imgres = $"SyMenu.Resources.Gestures.{gesture.Key}.png";
                var imgStream = Assembly.GetExecutingAssembly().GetManifestResourceStream(imgres);
                var img = new Bitmap(imgStream);

                // Tag starts as the guid of the item the gesture is already linked to, which may
                // be empty.
                var rdb = new SyButtonRadioButton()
                {
                    Name = gesture.Key,
                    Size = _RadioSize,
                    Image = img,
                    Margin = new Padding(1),
                    BackgroundImageLayout = ImageLayout.Center,
                    Tag = gesture.Guid
                };
                rdb.CheckedChanged += rdb_CheckedChanged;

                string labelName = ShortenLabelName(gesture.Name, gesture.Guid);

                // The "lbl" + key name is how the handlers find a radio's label with
                // Controls.Find.
                var label = new Label()
                {
                    Name = "lbl" + gesture.Key,
                    Size = _LabelSize,
                    Text = labelName,
                    Tag = gesture.Guid,
                    TextAlign = ContentAlignment.MiddleLeft
                };

                var labelMargin = label.Margin;
                // Pushes the 20 px label down 5 px next to the 23 px high radio.
                label.Margin = new Padding(labelMargin.Left, 5, labelMargin.Right, labelMargin.Bottom);

                Controls.Add(rdb);
                Controls.Add(label);

                i++;

                // A break after every third label gives rows of three radio-label pairs: i = 3 and
                // i = 6 end the first and second rows.
                if (i % 3 == 0) 
                { SetFlowBreak(label, true); }
            }

            var btnCancel = new SyMaterialButton()
            {
                Text = LangHelper.FormConfiguration_msg_Remove,
                Size = new Size(100, 25),
                Margin = new Padding(0,10,0,0)
            };
            btnCancel.Click += btnCancel_Click;
            Controls.Add(btnCancel);

            ResumeLayout();
        }

        /// <summary>
        /// Rebuilding loses checked and enabled state, so the current item is applied again;
        /// re-checking its radio links it again and raises ChangeGesture.
        /// </summary>
        public void RefreshGestures()
        {
            LoadGesture();
            SetCurrentItem(CurrentItemGuid, CurrentItemName);
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            foreach (Control control in Controls)
            {
                if (control is RadioButton)
                {
                    var rdb = control;
                    // Finds the radio linked to the current item by asking GestureList, and stops
                    // at the first match.
                    var guid = GestureList.GetSyItemFromGestureKey(rdb.Name);
                    if(guid == CurrentItemGuid)
                    {
                        (control as RadioButton).Checked = false;
                        (control as RadioButton).Tag = string.Empty;
                        // Clearing the label and radio tags means GetCurrentItemGesture and the
                        // label coloring no longer see the link.
                        var label = Controls.Find("lbl" + rdb.Name, false)[0] as Label;
                        label.Text = string.Empty;
                        label.Tag = string.Empty;
                        GestureList.UnlinkGesture(rdb.Name);
                        ChangeGesture?.Invoke(guid,null);
                        break;
                    }
                }
            }
        }
        private void rdb_CheckedChanged(object sender, System.EventArgs e)
        {
            var radio = sender as RadioButton;
            var key = radio.Name;
            var guid = (radio.Tag as string);
            // An uncheck is acted on only for a gesture tagged with the current item, so unchecks
            // of gestures linked to other items leave those links in place.
            if (!radio.Checked && guid != CurrentItemGuid) { return; }

            var label = Controls.Find("lbl" + key, false)[0] as Label;
            if (radio.Checked)
            {
                // Links the gesture to the current item and moves the label and radio tags to its
                // guid, so GetCurrentItemGesture and the label coloring see the new link.
                GestureList.LinkSyItem(CurrentItemGuid, CurrentItemName, key);
                label.Text = ShortenLabelName(CurrentItemName, CurrentItemGuid);
                label.Tag = CurrentItemGuid;
                (radio.Tag) = CurrentItemGuid;
                ChangeGesture?.Invoke(CurrentItemGuid, key);
            }
            else
            {
                // On uncheck the link is removed, and the guid read from the Tag before it is
                // cleared is passed to the event.
                GestureList.UnlinkGesture(key);
                label.Text = string.Empty;
                label.Tag = string.Empty;
                (radio.Tag) = string.Empty;
                ChangeGesture?.Invoke(guid, null);
            }
        }
        private string ShortenLabelName(string name, string guid)
        {
            // StringHelper shortens the name with a limit of 14; a linked item whose name comes
            // out empty shows "-" so the link stays visible, while a free gesture keeps an empty
            // label.
            name = StringHelper.TrimAndShortenLongString(name, 14);
            if (name.Length == 0 && !string.IsNullOrEmpty(guid))
            {
                name = "-";
            }
            return name;
        }
    }
}

/*
 * Shows six small action icons in a tool strip and lets the user choose which action a menu item
 * will perform. CurrentAction holds the choice. NextAction, PreviousAction, GoToAction, ResetIcons
 * and a click on an icon set it, then call AddIcons, which disposes the old picture boxes and
 * rebuilds all six through CreatePictureBox. CreatePictureBox dims every icon except the selected
 * one to 40% opacity and stores the selected one in CurrentImage. When the process is already
 * elevated, the run-elevated icon is shown disabled, can't be clicked, and GoToAction refuses it.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace SyMenu.Controls
{
    /// <summary>
    /// The hosted control is a transparent panel, and the icons are its child controls, each placed
    /// at a fixed location.
    /// </summary>
    public class SyToolStripMenuItemActionModifier : ToolStripControlHost
    {
        #region Private Properties
        private Panel pnlActions = new Panel();
        private ToolTip toolTip = new ToolTip();
        public EnumSyItemAction CurrentAction { get; private set; }

        /// <summary>
        /// Holds the picture box of the selected action, and every rebuild replaces it, so a
        /// reference kept from before the next action change points to a disposed control.
        /// </summary>
        public PictureBox CurrentImage { get; private set; }

        #endregion
        #region Constructor
        public SyToolStripMenuItemActionModifier() : base(new SyPanelTransparent())
        {
            Text = string.Empty;
            // The panel passed to the base constructor becomes pnlActions, so the icons are added
            // inside the hosted control.
            pnlActions = Control as Panel;
            // The height matches the 16-pixel icons, which are all placed at y = 0.
            pnlActions.Height = 16;
            ResetIcons();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The ToolTip belongs to this host rather than to the panel, so it is released
                // here, and base.Dispose handles the hosted control.
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Public Methodes
        /// <summary>
        /// Moves forward one action and wraps from ConfigureItem back to Run.
        /// </summary>
        public void NextAction()
        {
            // The bounds must match the six icons added in AddIcons; a new action means changing
            // both bounds and the skip.
            int lastAction = (int)EnumSyItemAction.ConfigureItem;
            int action = (int)CurrentAction;
            action++;

            // Avoid phantom space beetween run with elevation and configure
            if (UacHelper.IsSyMenuElevated && action == (int)EnumSyItemAction.RunElevated) { action++; }

            // For example, from ConfigureItem the increment passes lastAction, so the selection
            // becomes Run again.
            if (action > lastAction) { action = (int)EnumSyItemAction.Run; }

            CurrentAction = (EnumSyItemAction)action;
            AddIcons();
        }
        /// <summary>
        /// Moves back one action. From Run the decrement falls below firstAction, so the selection
        /// wraps to ConfigureItem.
        /// </summary>
        public void PreviousAction()
        {
            int firstAction = (int)EnumSyItemAction.Run;
            int action = (int)CurrentAction;
            action--;

            // Avoid phantom space beetween run with elevation and configure
            if (UacHelper.IsSyMenuElevated && action == (int)EnumSyItemAction.RunElevated) { action--; }
            
            if (action < firstAction) { action = (int)EnumSyItemAction.ConfigureItem; }

            CurrentAction = (EnumSyItemAction)action;
            AddIcons();
        }
        /// <summary>
        /// Accepts any action except None, and except RunAsElevated while the process is elevated.
        /// A rejected value leaves CurrentAction and the icons unchanged and raises no error.
        /// </summary>
        public void GoToAction(EnumSyItemAction goToAction)
        {
            bool isActionValid = true;
            switch (goToAction)
            {
                // Run as Elevated
                case EnumSyItemAction.RunAsElevated:
                    if (UacHelper.IsSyMenuElevated)
                    {
                        isActionValid = false;
                    }
                    break;
                case EnumSyItemAction.None:
                    isActionValid = false;
                    break;
            }

            if (isActionValid)
            {
                CurrentAction = goToAction;
                AddIcons();
            }
        }

        #endregion
        #region Helpers
        /// <summary>
        /// Converts by name: Tag holds a boxed action, ToString gives its name, and Enum.Parse
        /// turns that name back into T.
        /// </summary>
        private T convertToEnumSyItemAction<T>(object o)
        {
            return (T)Enum.Parse(typeof(T), o.ToString());
        }
        /// <summary>
        /// Returns a new bitmap whose alpha is scaled by opacity, because Matrix33 multiplies the
        /// alpha channel. With 0.4, a fully opaque pixel ends at 40% alpha. If drawing throws, the
        /// original image is returned.
        /// </summary>
        private Image SetImageOpacity(Image image, float opacity)
        {
            try
            {
                //create a Bitmap the size of the image provided
                Bitmap bmp = new Bitmap(image.Width, image.Height);

                //create a graphics object from the image
                using (Graphics gfx = Graphics.FromImage(bmp))
                {

                    //create a color matrix object
                    ColorMatrix matrix = new ColorMatrix();

                    //set the opacity
                    matrix.Matrix33 = opacity;

                    //create image attributes
                    ImageAttributes attributes = new ImageAttributes();

                    //set the color(opacity) of the image
                    attributes.SetColorMatrix(matrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

                    //now draw the image
                    gfx.DrawImage(image, new Rectangle(0, 0, bmp.Width, bmp.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
                }
                return bmp;
            }
            catch
            {
                return image;
            }
        }

        #endregion
        #region Private Methodes
        /// <summary>
        /// Public although it sits in the private region. It selects Run and rebuilds the icons,
        /// the same starting state the constructor sets.
        /// </summary>
        public void ResetIcons()
        {
            CurrentAction = EnumSyItemAction.Run;
            AddIcons();
        }
        private void AddIcons()
        {
            pnlActions.SuspendLayout();
            // Clear removes the old picture boxes, which are then disposed with their images; every
            // action change builds all six again so that the highlight follows CurrentAction.
            Control[] oldControls = new Control[pnlActions.Controls.Count];
            // The controls are copied first because Clear empties the collection that the loop
            // must still read.
            pnlActions.Controls.CopyTo(oldControls, 0);
            pnlActions.Controls.Clear();
            foreach (Control oldControl in oldControls)
            {
                // Removes the shared ToolTip's entry for a control that is about to be disposed.
                toolTip.SetToolTip(oldControl, null);
                PictureBox oldPictureBox = oldControl as PictureBox;
                // The image is read before Dispose so that it can still be released afterwards.
                Image oldImage = oldPictureBox != null ? oldPictureBox.Image : null;
                oldControl.Dispose();
                if (oldImage != null) { oldImage.Dispose(); }
            }

            // The order of these calls sets the left-to-right order, because each box takes its x
            // position from the number of boxes already added.
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.Run));
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.FileLocation));
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.Properties));
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.RunAs));
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.RunAsElevated));
            pnlActions.Controls.Add(CreatePictureBox(EnumSyItemAction.ConfigureItem));

            pnlActions.ResumeLayout();
        }
        /// <summary>
        /// Chooses the icon and tooltip for the action. Any value outside the listed cases, Run
        /// included, gets the Run icon and tooltip.
        /// </summary>
        private PictureBox CreatePictureBox(EnumSyItemAction action)
        {
            bool isValid = true;
            string tooltip = string.Empty;
            Image image = null;
            switch (action)
            {
                // File location
                case EnumSyItemAction.FileLocation:
                    
                    image = AppIconService.Instance.ClosedFolderMenu.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_OpenFolder;
                    break;
                // Properties
                case EnumSyItemAction.Properties:
                    image = AppIconService.Instance.Properties.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_Properties;
                    break;
                // Run as
                case EnumSyItemAction.RunAs:
                    image = AppIconService.Instance.RunAs.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_RunAs;
                    break;
                // Run As Elevated
                case EnumSyItemAction.RunAsElevated:
                    image = AppIconService.Instance.Uac.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_RunElevated;
                    // When elevated, the icon and tooltip switch to their disabled versions, and
                    // isValid keeps the click handler from being attached.
                    if (UacHelper.IsSyMenuElevated)
                    {
                        isValid = false;
                        image = AppIconService.Instance.UacNotEnabled.ToBitmapSafe();
                        tooltip = LangHelper.FormTaskBar_TooltipAction_RunElevatedDisabled;
                    }
                    break;
                // Config item
                case EnumSyItemAction.ConfigureItem:
                    image = AppIconService.Instance.Options.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_ConfigureItem;
                    break;
                // Run
                default:
                    image = AppIconService.Instance.Run.ToBitmapSafe();
                    tooltip = LangHelper.FormTaskBar_TooltipAction_Run;
                    break;
            }

            // Only the selected action keeps full opacity, so the highlight is shown by dimming
            // every other icon.
            if (!(action == CurrentAction))
            {
                // Opacity
                image = SetImageOpacity(image, 0.4f);
            }

            // Create pictureBox
            int position = pnlActions.Controls.Count;
            // Position is the number of boxes already in the panel, so the boxes sit 20 pixels
            // apart. RunAs, the fourth, is created at count 3 and placed at x = 60, leaving 4
            // pixels between 16-pixel icons. Tag stores the action for the click handler.
            PictureBox pictureBox = new PictureBox()
            {
                Image = image,
                Location = new Point(position * 20, 0),
                Size = new Size(16, 16),
                Cursor = Cursors.Hand,
                Tag = action
            };

            // Validity check
            if (isValid)
            {
                // Events
                pictureBox.Click += pictureBox_Click;
            }

            // The shared ToolTip is set on every hover, and the tooltip text is captured from this
            // call.
            pictureBox.MouseHover += (sender, eventArgs) =>
            {
                toolTip.SetToolTip(sender as Control, tooltip);
            };

            // Keep the picture of the current action
            if (action == CurrentAction)
            {
                // Set during the rebuild, so after AddIcons it refers to the new box for
                // CurrentAction.
                CurrentImage = pictureBox;
            }

            return pictureBox;
        }


        /// <summary>
        /// Only icons that passed the validity check reach this handler. The clicked box's Tag
        /// becomes the new selection, and the strip is rebuilt to move the highlight.
        /// </summary>
        private void pictureBox_Click(object sender, EventArgs e)
        {
            CurrentAction = this.convertToEnumSyItemAction<EnumSyItemAction>((sender as PictureBox).Tag);
            AddIcons();
        }
        #endregion
    }
}

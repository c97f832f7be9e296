using System.Drawing;


namespace SyMenu
{
    /// <summary>
    /// This class is used to store the last configuration of the form.
    /// It should be serialized in order to be able to go back to the configurationa
    /// </summary>
    public class FormSettings
    {
        /// <summary>
        /// Used to create a new Size (Width, Height) for the current screen resolution
        /// </summary>
        public Size ScreenSize { get; private set; }

        /// <summary>
        /// Holds the Width and Height of the main form
        /// </summary>
        public Size FormSize { get; private set; }

        /// <summary>
        /// Holds the top left point of the form
        /// </summary>
        public Point FormLocation { get; private set; }

        /// <summary>
        /// Initializes values if all the important values are great than 0
        /// </summary>
        /// <param name="screenWidth"></param>
        /// <param name="screenHeight"></param>
        /// <param name="formWidth"></param>
        /// <param name="formHeight"></param>
        /// <param name="formLocationX"></param>
        /// <param name="formLocationY"></param>
        public FormSettings(int screenWidth, int screenHeight, int formWidth, int formHeight, 
                            int formLocationX, int formLocationY)
        {
            // Each pair is stored only when both values are positive; otherwise the property keeps
            // its default of Size.Empty or Point.Empty, which callers can test with IsEmpty.
            if (screenWidth > 0 && screenHeight > 0)
            {
                ScreenSize = new Size(screenWidth, screenHeight);
            }

            if (formWidth > 0 && formHeight > 0)
            {
                FormSize = new Size(formWidth, formHeight);
            }

            // Both coordinates must be strictly positive, so a location like (0, 120) or (-1600,
            // 200) is dropped and FormLocation stays (0, 0).
            if (formLocationX > 0 && formLocationY > 0)
            {
                FormLocation = new Point(formLocationX, formLocationY);
            }
        }
    }
}

using System.Drawing;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// The last place and size of a form, saved for one screen resolution. Location and Size are
    /// null when not saved or not valid for the screen.
    /// </summary>
    public class GenericFormLocationAndSizeSettings
    {
        public int ScreenWidth { get; private set; }
        public int ScreenHeight { get; private set; }
        public string FormName { get; private set; }
        public Point? Location { get; set; }
        public Size? Size { get; set; }

        public GenericFormLocationAndSizeSettings(int screenWidth, int screenHeight, string formName, Point location, Size size)
            : this(new Size(screenWidth, screenHeight), formName, location, size)
        {
        }

        public GenericFormLocationAndSizeSettings(Size screen, string formName, Point? location, Size? size)
        {
            ScreenWidth = screen.Width;
            ScreenHeight = screen.Height;
            FormName = formName;
            Location = location;
            Size = size;
        }
    }
}

/*
 * Central colour palette for the UI. Five blue shades are stored as HTML hex strings and turned
 * into shared Color values and matching SolidBrush objects the first time each repository class is
 * used. Fixed default colours sit beside them. The Preset classes each list the same eleven named
 * colours as hex strings, and PresetForm holds border settings for forms.
 */
using System.Drawing;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    public static class Themes
    {
        /// <summary>
        /// These are parsed by ColorsHelper.GetColorFromHtml in ColorRepository's static
        /// constructor, and the brushes take their colours from there, so a change here reaches
        /// both.
        /// </summary>
        private const string _DarkerBlue = "#243242";
        private const string _DarkBlue = "#496484";
        private const string _MediumBlue = "#7BA7DC";
        private const string _LightBlue = "#AFCAEA";
        private const string _LighterBlue = "#D7E4F4";

        /// <summary>
        /// The fields are public and not readonly, so an assignment anywhere changes the colour for
        /// every later reader.
        /// </summary>
        public static class ColorRepository
        {
            public static Color DarkerBlueColor;
            public static Color DarkBlueColor;
            public static Color MediumBlueColor;
            public static Color LightBlueColor;
            public static Color LighterBlueColor;

            /// <summary>
            /// Field initializers run before the static constructor body, so these defaults are
            /// already set when the blues are parsed.
            /// </summary>
            public static Color BackColor = Color.White;
            public static Color ForeColor = Color.Black;
            public static Color ForeColorTitle = Color.Gray;
            public static Color BorderActiveColor = Color.DarkGray;
            public static Color BorderDisabledColor = Color.LightGray;

            /// <summary>
            /// Runs once, on first access to any member of ColorRepository.
            /// </summary>
            static ColorRepository()
            {
                DarkerBlueColor = ColorsHelper.GetColorFromHtml(_DarkerBlue);
                DarkBlueColor = ColorsHelper.GetColorFromHtml(_DarkBlue);
                MediumBlueColor = ColorsHelper.GetColorFromHtml(_MediumBlue);
                LightBlueColor = ColorsHelper.GetColorFromHtml(_LightBlue);
                LighterBlueColor = ColorsHelper.GetColorFromHtml(_LighterBlue);
            }
        }

        /// <summary>
        /// Each brush is created once and shared for the life of the process; nothing here disposes
        /// them.
        /// </summary>
        public static class BrushRepository
        {
            public static Brush DarkerBlueBrush;
            public static Brush DarkBlueBrush;
            public static Brush MediumBlueBrush;
            public static Brush LightBlueBrush;
            public static Brush LighterBlueBrush;

            /// <summary>
            /// Reading ColorRepository here makes its static constructor run first. Color is a
            /// value type, so each brush keeps the colour it was built with even if a
            /// ColorRepository field is assigned later.
            /// </summary>
            static BrushRepository()
            {
                DarkerBlueBrush = new SolidBrush(ColorRepository.DarkerBlueColor);
                DarkBlueBrush = new SolidBrush(ColorRepository.DarkBlueColor);
                MediumBlueBrush = new SolidBrush(ColorRepository.MediumBlueColor);
                LightBlueBrush = new SolidBrush(ColorRepository.LightBlueColor);
                LighterBlueBrush = new SolidBrush(ColorRepository.LighterBlueColor);
            }

        }

        /// <summary>
        /// Each preset groups three text colours, a background with its gradient pair, then the
        /// border, separator and selector gradient and border colours. These are const, so their
        /// values are copied into any assembly that uses them, and a change needs that assembly
        /// rebuilt.
        /// </summary>
        public static class Preset1
        {
            public const string ColorTitle = "#6B6B6B";
            public const string ColorForeground = "#003363";
            public const string ColorLabel = "#6B6B6B";

            public const string ColorBackImage = "#FAFAFA";
            public const string ColorGradient1 = "#F4F4F4";
            public const string ColorGradient2 = "#DCE1E5";

            public const string ColorBorder = "#84C3FF";
            public const string ColorSeparator = "#84C3FF";
            public const string ColorSelectorGradient1 = "#FFCB88";
            public const string ColorSelectorGradient2 = "#FFFFFF";
            public const string ColorSelectorBorder = "#C49B6A";
        }

        public static class Preset2
        {
            public const string ColorTitle = "#35553A";
            public const string ColorForeground = "#303030";
            public const string ColorLabel = "#35553A";

            public const string ColorBackImage = "#F7F7F7";
            public const string ColorGradient1 = "#DCEADB";
            public const string ColorGradient2 = "#B6D1B7";

            public const string ColorBorder = "#777D75";
            public const string ColorSeparator = "#8B8F56";
            public const string ColorSelectorGradient1 = "#ECE488";
            public const string ColorSelectorGradient2 = "#FFFFFF";
            public const string ColorSelectorBorder = "#777D75";
        }

        public static class Preset3
        {
            public const string ColorTitle = "#474E5F";
            public const string ColorForeground = "#0D0D0D";
            public const string ColorLabel = "#474E5F";

            public const string ColorBackImage = "#F2F4F9";
            public const string ColorGradient1 = "#EEEEEE";
            public const string ColorGradient2 = "#AFCAEB";

            public const string ColorBorder = "#7DC6F0";
            public const string ColorSeparator = "#FFFFFF";
            public const string ColorSelectorGradient1 = "#E8BFFF";
            public const string ColorSelectorGradient2 = "#F4E1FF";
            public const string ColorSelectorBorder = "#A8A8A8";
        }

        /// <summary>
        /// White text on a dark background. Both gradient stops equal the background, so any
        /// gradient drawn from them is a flat fill.
        /// </summary>
        public static class Preset4
        {
            public const string ColorTitle = "#FFFFFF";
            public const string ColorForeground = "#FFFFFF";
            public const string ColorLabel = "#FFFFFF";

            public const string ColorBackImage = "#232B36";
            public const string ColorGradient1 = "#232B36";
            public const string ColorGradient2 = "#232B36";

            public const string ColorBorder = "#000000";
            public const string ColorSeparator = "#0063B1";
            public const string ColorSelectorGradient1 = "#0063B1";
            public const string ColorSelectorGradient2 = "#0063B1";
            public const string ColorSelectorBorder = "#000000";
        }

        /// <summary>
        /// Uses the same eleven names as the other presets, with its own values.
        /// </summary>
        public static class Preset4Old
        {
            public const string ColorTitle = "#FFFFFF";
            public const string ColorForeground = "#C4C4C8";
            public const string ColorLabel = "#FFFFFF";

            public const string ColorBackImage = "#525252";
            public const string ColorGradient1 = "#383838";
            public const string ColorGradient2 = "#383838";

            public const string ColorBorder = "#B4B4B4";
            public const string ColorSeparator = "#C4C4C8";
            public const string ColorSelectorGradient1 = "#383838";
            public const string ColorSelectorGradient2 = "#383838";
            public const string ColorSelectorBorder = "#6ACF5F";
        }    

        /// <summary>
        /// The gradient stops equal the background and both selector stops are white, so those
        /// fills come out flat.
        /// </summary>
        public static class Preset5
        {
            public const string ColorTitle = "#12151B";
            public const string ColorForeground = "#12151B";
            public const string ColorLabel = "#12151B";

            public const string ColorBackImage = "#FCEEDC";
            public const string ColorGradient1 = "#FCEEDC";
            public const string ColorGradient2 = "#FCEEDC";

            public const string ColorBorder = "#FFC164";
            public const string ColorSeparator = "#FFC164";
            public const string ColorSelectorGradient1 = "#FFFFFF";
            public const string ColorSelectorGradient2 = "#FFFFFF";
            public const string ColorSelectorBorder = "#FFC164";
        }

        /// <summary>
        /// A light preset in which every gradient stop is white.
        /// </summary>
        public static class Preset6
        {
            public const string ColorTitle = "#232B36";
            public const string ColorForeground = "#232B36";
            public const string ColorLabel = "#232B36";

            public const string ColorBackImage = "#FFFFFF";
            public const string ColorGradient1 = "#FFFFFF";
            public const string ColorGradient2 = "#FFFFFF";

            public const string ColorBorder = "#DFEEFF";
            public const string ColorSeparator = "#91C5FF";
            public const string ColorSelectorGradient1 = "#A8D8FF";
            public const string ColorSelectorGradient2 = "#A8D8FF";
            public const string ColorSelectorBorder = "#91C5FF";
        }

        /// <summary>
        /// Border settings for forms; BorderThickness is an integer width.
        /// </summary>
        public static class PresetForm
        {
            public const string BorderColor = "#E0E0E0";
            public const int BorderThickness = 1;
        }
    }
}

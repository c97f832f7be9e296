/*
 * Converts the configured theme colors, stored as HTML strings, into Color values and back. Each
 * property reads its string from ConfigurationHelper on every access, so no color is cached.
 * Parsing never throws: an empty or unparsable string falls back to a default color.
 */
using System;
using System.Drawing;

namespace SyMenu.Helpers
{
    public static class ColorsHelper
    {
        /// <summary>
        /// This re-reads and re-parses the configuration on every get, so a changed setting shows
        /// up at the next read.
        /// </summary>
        public static Color ForeColor
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorForeground); }
        }

        public static Color ForeColorTitle
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorTitle); }
        }

        public static Color ImageBackColor
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorBackImage); }
        }

        public static Color SeparatorColor
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorSeparator); }
        }

        public static Color BackColor1
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorBackGradient1); }
        }

        public static Color BackColor2
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorBackGradient2); }
        }

        public static Color BorderColor
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorBorder); }
        }

        public static Color SelectorColor1
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient1); }
        }

        public static Color SelectorColor2
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorSelectorGradient2); }
        }

        public static Color SelectorBorderColor
        {
            get
            { return GetColorFromHtml(ConfigurationHelper.ColorSelectorBorder); }
        }

        /// <summary>
        /// Convert Color Html to Color value
        /// </summary>
        /// <param name="htmlCode">Html color</param>
        /// <returns>color value from html</returns>
        public static Color GetColorFromHtml(string htmlCode)
        {
            // The system Control color is used whenever the string is empty or cannot be parsed.
            return GetColorFromHtml(htmlCode, Color.FromKnownColor(KnownColor.Control));
        }

        /// <summary>
        /// Convert Color Html to Color HTML
        /// </summary>
        /// <param name="htmlCode">Html color</param>
        /// <returns>color html</returns>
        public static string GetHtmlFromColor(System.Drawing.Color color)
        {
            // ToArgb packs alpha, red, green and blue into one int. X8 gives eight hex digits;
            // opaque red becomes "0xFFFF0000".
            string htmlCode = string.Format("0x{0:X8}", color.ToArgb());

            // Keeping the last six digits drops alpha, so "0xFFFF0000" becomes "#FF0000";
            // transparency is lost.
            return "#" + htmlCode.Substring(htmlCode.Length - 6, 6);
        }

        /// <summary>
        /// Convert Color Html to Color value
        /// </summary>
        /// <param name="htmlCode">Html color</param>
        /// <param name="defaultColor">default value</param>
        /// <returns>color value from html</returns>
        public static Color GetColorFromHtml(string htmlCode, Color defaultColor)
        {
            if (!string.IsNullOrEmpty(htmlCode))
            {
                // A bare hex string such as "FF0000" gets a leading '#' so that ColorTranslator
                // reads it as hex.
                if (!htmlCode.StartsWith("#"))
                {
                    htmlCode = htmlCode.Insert(0, "#");
                }
                //Your string contains a poorly formated color
                try
                {
                    // ColorTranslator.FromHtml throws on malformed text. The empty catch below
                    // then leaves defaultColor as it was.
                    Color FinalColor = ColorTranslator.FromHtml(htmlCode);
                    defaultColor = FinalColor;
                }
                catch { }
            }
            return defaultColor;
        }

    }
}

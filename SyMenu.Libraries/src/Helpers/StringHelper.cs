using System;

namespace SyMenu.Libraries.Helpers {

    /// <summary>
    /// Some utility methods to format application labels and strings
    /// </summary>
    public static class StringHelper {

        /// <summary>
        /// Trim a string and if it is to long make it shorter
        /// </summary>
        /// <param name="value">The string to trim and shorten</param>
        /// <param name="maxLength">The maximum lenght of the string</param>
        /// <returns>A trimmed and shotened string</returns>
        public static string TrimAndShortenLongString(string value, int? maxLength) {
            return TrimAndShorten(value, maxLength, true);
        }

        /// <summary>
        /// Make a string shorter
        /// </summary>
        /// <param name="value">The string to shorten</param>
        /// <param name="maxLength">The maximum lenght of the string</param>
        /// <returns>A shotened string</returns>
        public static string ShortenLongString(string value, int? maxLength = null) {
            return TrimAndShorten(value, maxLength, false);
        }

        private static string TrimAndShorten(string value, int? maxLength, bool trim) {
            if (value == null) {
                value = string.Empty;
            }
            if (trim) {
                value = value.Trim();
            }
            if (maxLength != null && value.Length > maxLength.Value) {
                value = value.Substring(0, maxLength.Value);
            }
            return value;
        }
    }
}

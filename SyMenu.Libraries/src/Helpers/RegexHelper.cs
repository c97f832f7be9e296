/*
 * Holds the regular expressions used to pull a file path out of a command string and to check
 * extensions, URL prefixes and integer strings. No method keeps state between calls.
 */
using System.Text.RegularExpressions;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Helper for Regex
    /// </summary>
    public static class RegexHelper
    {
        /// <summary>
        /// A drive letter, a colon and a backslash, then a run without the excluded characters
        /// (spaces allowed), ending in a dot and an optional alphanumeric extension.
        /// </summary>
        private const string regexLocalFilePath = @"[a-zA-Z]:\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*";
        /// <summary>
        /// Same tail as the local pattern, but it must begin with two backslashes and a server name
        /// made of letters, digits, underscore or dash.
        /// </summary>
        private const string regexURNPath = @"\\\\[a-zA-Z0-9_-]+\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*";
        private const string regexExtension = @"[.][^/=*?""%:<>|. ]+";
        private const string regexUrlProtocol = @"^((ht|f)tp(s?)://)";
        private const string regexIsCharNumber = @"[0-9]";
        private const string regexIsStringIntegerNumber = @"^-?\d+$";
        private const string regexIsStringIntegerPositiveNumber = @"^[0-9]+$";

        /// <summary>
        /// Return the full path of item to launch from Argument string
        /// </summary>
        /// <param name="stringToAnalize"></param>
        /// <returns></returns>
        public static string ExtractFullPathFromString(string stringToAnalize)
        {
            // Both patterns accept only backslashes, so slashes are converted first to catch paths
            // written with forward slashes.
            stringToAnalize = stringToAnalize.Replace("/", @"\");

            var x = System.Text.RegularExpressions.Regex.Matches(stringToAnalize, regexLocalFilePath);

            // The last match is returned, and drive-letter paths take priority; a network path is
            // tried only when no drive path was found.
            if (x.Count > 0)
                return x[x.Count - 1].Value;

            x = System.Text.RegularExpressions.Regex.Matches(stringToAnalize, regexURNPath);
            if (x.Count > 0)
                return x[x.Count - 1].Value;

            return string.Empty;

        }

        /// <summary>
        /// Valida un'estensione
        /// </summary>
        /// <param name="extension"></param>
        /// <returns></returns>
        public static bool CheckExtension(string extension)
        {
            var match = Regex.Match(extension, regexExtension);

            if (!match.Success)
                return false;

            // The first match must cover the whole input. ".txt" passes, "txt" fails for lack of a
            // dot, and ".tar.gz" fails because the first match is only ".tar".
            return match.Groups[0].Value == extension;
        }

        public static bool CheckProtocolUrlString(string url)
        {
            return Regex.IsMatch(url.ToLower(), regexUrlProtocol);
        }


        public static  bool IsIntegerNumber(string number)
        {
            // An optional leading minus and then digits only, so "-12" passes while "+12", "1.0"
            // and "" fail.
            return Regex.IsMatch(number, regexIsStringIntegerNumber);
        }

        public static bool IsIntegerPositiveNumber(string number)
        {
            // Digits only, with no sign, so "0" and "007" pass and "-1" fails.
            return Regex.IsMatch(number, regexIsStringIntegerPositiveNumber);
        }
    }
}

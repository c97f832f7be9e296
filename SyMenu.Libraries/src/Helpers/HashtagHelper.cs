/*
 * Extracts '#' tags from free text so they survive when the text is replaced, and turns a " - "
 * separated category path into a tag string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SyMenu.Libraries.Helpers
{
    public static class HashtagHelper
    {

        private static List<string> GetHashTagFromString(string textToAnalyze)
        {
            var listOfHashtag = new List<string>();

            if (!String.IsNullOrEmpty(textToAnalyze))
            {
                // The lookbehind takes the run of non-space characters after each '#', so "a #x#y
                // b" yields the single tag "#x#y".
                var regex = new Regex(@"(?<=#)\S+");
                var matehes = regex.Matches(textToAnalyze);

                foreach (Match match in matehes)
                {
                    listOfHashtag.Add("#" + match.Value);
                }
            }

            return listOfHashtag;
        }

        public static string ReplaceTextPreservingHashtags(string oldText, string newText)
        {
            var hashtagListOlds = GetHashTagFromString(oldText);
            var hashtagListNew = GetHashTagFromString(newText);

            // Old tags missing from the new text, compared case-insensitively, are appended: the
            // first on a new line, the rest space-separated. Example: old "#A #b" and new "text
            // #a" give "text #a" followed by a new line and "#b". A tag repeated in the old text
            // is appended once per occurrence.
            var hashtagsToAdd = hashtagListOlds
                .Where(p => !hashtagListNew.Any(p2 => string.Compare(p, p2, true) == 0))
                .ToList();

            if (hashtagsToAdd.Count > 0)
            {
                string separator = Environment.NewLine;
                foreach (string h in hashtagsToAdd)
                {
                    newText = newText + separator + h;
                    separator = " ";
                }
            }

            return newText;
        }

        public static string GetHashtagsFromSPSCategory(string category)
        {
            string s = string.Empty;

            // category must not be null; "Office - Text Editors" becomes "#Office #TextEditors "
            // with a trailing space.
            var list = category.Split(new string[] { " - " }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string item in list)
            {
                s += "#" + item.Replace(" ", string.Empty) + " ";
            }

            return s;
        }
    }
}

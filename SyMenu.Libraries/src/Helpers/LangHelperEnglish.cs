/*
 * Holds fixed English strings: a title and a help message that explain a search syntax with
 * colon-prefixed filter modifiers.
 */
namespace SyMenu.Libraries.Helpers
{
    public static class LangHelperEnglish
    {
        #region string PortableAppsCheck - Header & main body

        public const string SPSSearchTemplateHintsTitle = "Search options";

        /// <summary>
        /// The constant pieces are joined into one string at compile time; lines end in \r\n and
        /// the text starts with a blank line. It states that words combine with AND, that filters
        /// within a group combine with OR, and that groups combine with AND.
        /// </summary>
        public const string SPSSearchTemplateHintsMessage = "\r\n" +
"Write any text for simple searches or couples it with filter modifiers.\r\n" +
"Two or more words work in AND.\r\n" +
"\r\n" +
"This filter group works in OR.\r\n" +
"  :name  [search the text in the program name]\r\n" +
"  :category|:cat [search the text in the program category]\r\n" +
"  :description|:descr [search the text in the program description]\r\n" +
"  :publisher|:pub [search the text in the program publisher name]\r\n" +
"\r\n" +
"This filter group works in OR.\r\n" +
"  :available  [search for available items not yet added]\r\n" +
"  :update  [search for items that needs to be updated]\r\n" +
"  :newest  [search for the newest item releases]\r\n" +
"  :added  [search for items already added]\r\n" +
"  :auto  [search for items that auto updates]\r\n" +
"\r\n" +
"Every filter group works in AND with any other group.\r\n"
        ;
        #endregion
    }
}

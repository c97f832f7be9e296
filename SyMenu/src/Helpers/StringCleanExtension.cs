namespace SyMenu.Libraries.Helpers
{
    public static class StringCleanExtension
    {
        /// <summary>
        /// A caption without its mnemonic marks, for tooltips and titles: "&amp;Save" gives "Save",
        /// "A &amp;&amp; B" gives "A &amp; B". Null stays null.
        /// </summary>
        public static string ToStringClean(this string value)
        {
            return value?.Replace("&&", "\0").Replace("&", string.Empty).Replace("\0", "&");
        }
    }
}

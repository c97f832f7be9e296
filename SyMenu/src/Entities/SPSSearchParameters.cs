using System;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// One search of the SPS grid, as SySPSSearch reads it from the search box: the text, the
    /// program fields it looks in and the item states it keeps.
    /// </summary>
    public class SPSSearchParameters
    {
        /// <summary>
        /// Item states to keep; they combine in OR. Disabled means no state filter.
        /// </summary>
        [Flags]
        public enum StatusEnum
        {
            Available = 1,
            NeedsUpdate = 2,
            Newest = 4,
            Added = 8,
            Auto = 16,
            Disabled = 32,
        }

        /// <summary>
        /// Program fields the text is looked for in; none set means all of them.
        /// </summary>
        [Flags]
        public enum AttributeEnum
        {
            Name = 1,
            Category = 2,
            Description = 4,
            Publisher = 8,
        }

        public StatusEnum Status { get; set; }
        public AttributeEnum Attribute { get; set; }
        public string SearchText { get; set; }
    }
}

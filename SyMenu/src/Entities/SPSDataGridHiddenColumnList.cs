using System.Collections.Generic;
using System.Linq;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// The columns the user hid in the SPS programs grid, kept in the configuration as a comma
    /// separated list of column indexes, e.g. "2,5".
    /// </summary>
    public class SPSDataGridHiddenColumnList : List<int>
    {
        /// <summary>
        /// Indexes from this one on can't be hidden (the checkbox column is the last one).
        /// </summary>
        private readonly int _FirstNotHideableIndex;

        private SPSDataGridHiddenColumnList(int firstNotHideableIndex)
        {
            _FirstNotHideableIndex = firstNotHideableIndex;
        }

        /// <summary>
        /// Reads the stored list; entries that are not numbers, repeated or not below
        /// checkboxColumnIndex are dropped, e.g. "2,x,2,9" with 7 gives [2].
        /// </summary>
        public static SPSDataGridHiddenColumnList SPSColumnHidrateList(string commaSeparatedIndexes, int checkboxColumnIndex)
        {
            var list = new SPSDataGridHiddenColumnList(checkboxColumnIndex);
            foreach (string index in (commaSeparatedIndexes ?? string.Empty).Split(','))
            {
                list.SPSColumnAddStringIndex(index);
            }
            return list;
        }

        /// <summary>
        /// Adds a column index given as text; true when it was added, false when it is not valid or
        /// already hidden.
        /// </summary>
        public bool SPSColumnAddStringIndex(string index)
        {
            if (!int.TryParse(index?.Trim(), out int column) || column < 0 || column >= _FirstNotHideableIndex || Contains(column))
            {
                return false;
            }
            Add(column);
            return true;
        }

        public void SPSColumnRemoveAllIndex()
        {
            Clear();
        }

        public string SPSColumnGetTheCommaSeparatedString()
        {
            return string.Join(",", this.Select(column => column.ToString()));
        }
    }
}

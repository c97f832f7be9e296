using System;
using SyMenu;
using SyMenu.Libraries.Entities;
using System.Windows.Forms;
using SyMenu.Libraries.Services;
using System.Globalization;
using SyMenu.Libraries.Interfaces;

namespace SyMenu.Libraries.Helpers {
    /// <summary>
    /// Manage the Syitem
    /// </summary>
    public static class SyItemHelper {

        //********************    
        // PUBLIC
        //******************** 
        /// <summary>
        /// Compare two items by name. If Container or Folder always first
        /// </summary>
        public static int SortSyItemsAsc(SyBaseEntity item1, SyBaseEntity item2) {
            return SortSyItems(item1, item2, SortOrder.Ascendig);
        }

        /// <summary>
        /// Compare two items by name. If Container or Folder always first
        /// </summary>
        /// <returns></returns>
        public static int SortSyItemsDesc(SyBaseEntity item1, SyBaseEntity item2) {
            return SortSyItems(item1, item2, SortOrder.Descending);
        }

        //********************    
        // PRIVATE
        //******************** 
        private static int SortSyItems(SyBaseEntity item1, SyBaseEntity item2, SortOrder order) {

            int factorAsc = order == SortOrder.Ascendig ? 1 : -1;

            if (item1 is SyContainer && !(item2 is SyContainer)) return -1;
            if (!(item1 is SyContainer) && item2 is SyContainer) return 1;

            if (item1 is SyFolder && !(item2 is SyFolder)) return -1;
            if (!(item1 is SyFolder) && item2 is SyFolder) return 1;

            CultureInfo cultureInfo = new CultureInfo(ConfigurationHelper.CurrentLanguage.Culture);
            
            return String.Compare(item1.Name, item2.Name, true, cultureInfo) * factorAsc;
        }

        private enum SortOrder {
            Ascendig,
            Descending
        }
    }
}

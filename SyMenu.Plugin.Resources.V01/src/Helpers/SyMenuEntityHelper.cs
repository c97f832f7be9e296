using System;
using System.Collections.Generic;
using SyMenu.Plugin.Resources.V01.Entities;

namespace SyMenu.Plugin.Resources.V01.Helpers
{
    public static class SyMenuEntityHelper
    {
        /// <summary>
        /// Each delegate is filled by the host; a null delegate makes the matching helper fall back
        /// instead of throwing.
        /// </summary>
        public static GetSyItemByGuidDelegate _GetSyItemByGuidDelegate;
        public delegate SyItem GetSyItemByGuidDelegate(string guid);

        /// <summary>
        /// Returns a new empty list when unset, so callers can enumerate the result without a null
        /// check.
        /// </summary>
        public static GetAllSyItemDelegate _GetAllSyItemDelegate;
        public delegate List<SyItem> GetAllSyItemDelegate();

        /// <summary>
        /// Null is also returned when no host is attached, so a null result does not by itself mean
        /// the action failed.
        /// </summary>
        public static ManageSyProgramItemDelegate _ManageSyProgramItemDelegate;
        /// <summary>
        /// The returned SyItem is whatever the host hands back for the install, update or delete,
        /// and may differ from the item passed in.
        /// </summary>
        public delegate SyItem ManageSyProgramItemDelegate(SyItemActionEnum action, SyItem syItem);

        /// <summary>
        /// Return a SyItem representing a program saved in main database
        /// </summary>
        /// <param name="guid">Program GUID</param>
        public static SyItem GetSyItemByGuid(string guid)
        {
            //If there is a delegate established, I call it
            if (_GetSyItemByGuidDelegate != null)
                return _GetSyItemByGuidDelegate.Invoke(guid);

            //If there is no delegate, I return null
            return null;
        }

        /// <summary>
        /// Return all SyItems representing the programs saved in main database
        /// </summary>
        public static List<SyItem> GetAllSyItem()
        {
            //If there is a delegate established, I call it
            if (_GetAllSyItemDelegate != null)
                return _GetAllSyItemDelegate.Invoke();

            //If there is no delegate, I return an empty list
            return new List<SyItem>();
        }

        /// <summary>
        /// Install, update or delete the program asked
        /// </summary>
        /// <param name="action">Action to perform</param>
        /// <param name="syItem">Program to manage</param>
        public static SyItem ManageSyProgramItem(SyItemActionEnum action, SyItem syItem)
        {
            //If there is a delegate established, I call it
            if (_ManageSyProgramItemDelegate != null)
                return _ManageSyProgramItemDelegate.Invoke(action, syItem);

            //If there is no delegate, I return null
            return null;
        }
    }
}

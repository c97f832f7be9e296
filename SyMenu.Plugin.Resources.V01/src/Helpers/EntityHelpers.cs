/*
 * Looks up SyItem entities by guid or as a whole list through two static delegate fields that
 * outside code assigns; each method calls its delegate when set, else returns a fallback.
 */
using SyMenu.Plugin.Resources.V01.Entities;
using System.Collections.Generic;

namespace SyMenu.Plugin.Resources.V01.Helpers
{
    /// <summary>
    /// 一些公共的处理类
    /// </summary>
    public static class EntityHelpers
    {
        /// <summary>
        /// 从Guid获取实体
        /// </summary>
        /// <param name="guid"></param>
        /// <returns></returns>
        public static GetSyItemByGuidDelegate _GetSyItemByGuid;
        public delegate SyItem GetSyItemByGuidDelegate(string guid);
        public static SyItem GetSyItemByGuid(string guid)
        {
            if (_GetSyItemByGuid != null)
            {
                return _GetSyItemByGuid(guid);
            }
            // With no delegate assigned the lookup yields null, so callers must handle it.
            return null;
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        /// <returns></returns>
        public static GetAllSyItemDelegate _GetAllSyItem;
        public delegate List<SyItem> GetAllSyItemDelegate();
        public static List<SyItem> GetAllSyItem()
        {
            if (_GetAllSyItem != null)
            {
                return _GetAllSyItem();
            }
            // Unassigned, a new empty list is returned instead of null.
            return new List<SyItem>();
        }
    }
}

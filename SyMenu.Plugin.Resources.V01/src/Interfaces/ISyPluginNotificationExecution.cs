using System;

namespace SyMenu.Plugin.Resources.V01.Interfaces
{
    /// <summary>
    /// Delegate called when an item has to be launched
    /// </summary>
    /// <param name="syItemGuid">SyItem GUID</param>
    /// <param name="syItemName">SyItem name</param>
    public delegate void LaunchSyItemDelegate(string syItemGuid, string syItemName);

    public interface ISyPluginNotificationExecution
    {
        /// <summary>
        /// Implementers invoke this with the item GUID and name; it stays null until the host
        /// assigns it, so check before calling.
        /// </summary>
        LaunchSyItemDelegate OnLaunchSyItem { get; set; }
    }
}

/*
 * Records each launch of a menu item in an SQLite activity log when activity logging is enabled,
 * tracing every step to the file log. The static constructor creates the single SQLiteLog once. If
 * that throws, the error is written to the file log and the instance stays null, so every later
 * AddItemLaunch fails inside its try and returns false.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Entities.Logger;
using System;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Helper for add logs information about execution
    /// </summary>
    public static class SQLiteLogActivitiesHelper
    {
        /// <summary>
        /// Shared by all calls and left null when construction failed.
        /// </summary>
        private static SQLiteLog _Instance = null;

        static SQLiteLogActivitiesHelper()
        {
            FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper ctor level 00");
            try
            {
                FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper ctor level 01");
                _Instance = new SQLiteLog();
                FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper ctor level 02");
             }
            catch (Exception ex)
            {
                FileLogHelper.WriteError("SQLiteLogActivitiesHelper ctor", ex);
            }
        }


        /// <summary>
        /// Returns true only after the execution was handed to the SQLite log. It returns false
        /// when activity logging is off, when the entity is null, or when the write throws.
        /// </summary>
        public static bool AddItemLaunch(SyBaseEntity entity)
        {
            FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper AddItemLaunch level 00");
            //check if logactivities are enabled
            if (ConfigurationHelper.IsLogActivitiesEnabled)
                if (entity != null)
                    try
                    {
                        FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper AddItemLaunch level 01");
                        var name = entity.Name;
                        var guid = entity.Guid;
                        // Only program commands carry a version and only SyBaseCmd-derived
                        // entities carry parameters; other entities store empty strings for them.
                        var version = (entity is SyProgramCmd) ? (entity as SyProgramCmd).Version : string.Empty; //check if istance is a SyProgramObject to get the exact version
                        var param = (entity is SyBaseCmd) ? (entity as SyBaseCmd).Param : string.Empty; //check if istance is a SyBaseCmd to get the parameters

                        //add item execution
                        _Instance.AddItemExecution(
                                name,
                                guid,
                                version,
                                param
                            );
                        FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper AddItemLaunch level 02");
                        return true;
                    }
                    catch (Exception ex)
                    {
                        FileLogHelper.WriteError("SQLLiteLogActivitiesHelper AddItemLaunch", ex);
                    }
            FileLogHelper.WriteInfo("SQLLiteLogActivitiesHelper AddItemLaunch level 03");
            return false;

        }
    }
}

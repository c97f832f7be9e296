/*
 * Writes info and failure entries to a daily text log in the application folder, but only when
 * file logging is enabled in configuration, serializing writes through one shared lock so
 * concurrent callers do not interleave entries.
 */
using System.IO;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Entities.Logger;

namespace SyMenu.Libraries.Helpers
{
    public static class FileLogHelper
    {
        private static readonly FileLog _Logger = null;
        private static readonly bool _Enabled = false;
        private static readonly object locker = new object();

        static FileLogHelper()
        {
            // The static constructor runs once, so the date in the file name is taken at first use
            // and a process running past midnight keeps writing to that first day's file.
            _Logger = new FileLog(new FileInfo(Path.Combine(ConfigurationHelper.AppFolder, $"LogFile.{System.DateTime.Now:yyyyMMdd}.txt")));
            _Enabled = ConfigurationHelper.IsFileLogEnable;
        }

        public static void WriteError(string message, System.Exception ex)
        {
            if (_Enabled)
                lock (locker)
                {
                    _Logger.WriteLog(EnumLogErrorLevel.FAILURE, message, ex);
                }
        }

        public static void WriteInfo(string message)
        {
            if (_Enabled)
                lock (locker)
                {
                    _Logger.WriteLog(EnumLogErrorLevel.INFO, message);
                }
        }

    }
}

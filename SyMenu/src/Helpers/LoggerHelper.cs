/*
 * Sends error and info messages to one log file in the application folder, named with a yyyyMMdd
 * stamp of the day the class is first used. The static constructor runs only once, so a process
 * still running past midnight keeps writing to that first file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace SyMenu.Helpers
{
    internal static class LoggerHelper
    {
        #region [ Private Variables ]

        private static Logger _Logger;

        #endregion

        static LoggerHelper()
        {
            _Logger = null;

            String logFile = Path.Combine(ConfigurationHelper.AppFolder, String.Format("error{0:yyyyMMdd}.log", DateTime.Now));

            _Logger = new Logger(new System.IO.FileInfo(logFile));
        }

        public static void WriteError(String message, Exception ex)
        {
            _Logger.WriteLog(EnumLogErrorLevel.FAILURE, message, ex);
        }

        public static void WriteInfo(string message)
        {
            _Logger.WriteLog(EnumLogErrorLevel.INFO, message);
        }
    }
}

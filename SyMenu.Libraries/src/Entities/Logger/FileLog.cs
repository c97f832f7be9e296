/*
 * Appends one timestamped, level-tagged line per call to a given log file, opening and closing the
 * file for each entry. Every failure while writing is swallowed, so logging never throws to the
 * caller.
 */
using System;
using System.IO;
using System.Text;
using System.Runtime.CompilerServices;

namespace SyMenu.Libraries.Entities.Logger
{
    internal class FileLog
    {
        #region Properties

        private FileInfo FileLogFullPath { get; set; }
        #endregion

        #region Constructors

        public FileLog(FileInfo logFile)
        {
            this.FileLogFullPath = logFile;
        }

        #endregion

        #region Methods

        public void WriteLog(EnumLogErrorLevel errorLevel, string message)
        {
            WriteLog(errorLevel, message, null);
        }

        public void WriteLog(EnumLogErrorLevel errorLevel, string message, Exception ex)
        {
            // Only the exception's message, not its stack trace, is joined to the text after "; ".
            if (ex != null) message = message + "; " + ex.Message;
            WriteToFile(errorLevel, message);
        }


        private void WriteToFile(EnumLogErrorLevel errorLevel, string Message)
        {
            try
            {
                // The bracketed level name is right-aligned in a 9-character field, so a
                // 6-character label gets three leading spaces; longer labels are not cut.
                string sLogEntry = DateTime.Now.ToString("yyyy.MM.dd HH.mm.ss.fff") + " " + string.Format("{0,9:C2}", "[" + errorLevel.ToString() + "]") + " - ";

                sLogEntry = sLogEntry + Message;
                // ensure StreamWriter buffer is small so will be written to disk quickly (ie use Smallest Buffer size of 1)
                StreamWriter sw = null;
                try
                {
                    // Opens in append mode and creates the file if it does not exist.
                    sw = new StreamWriter(this.FileLogFullPath.FullName, true, Encoding.Default, 1);
                    sw.WriteLine(sLogEntry);
                }
                catch
                {
                }
                finally
                {
                    sw.Close();
                }
            }
            catch
            {
                // if we're unable to create a StreamWriter we cannot CloseStreamWriterObject
            }
        }
        #endregion
    }
}

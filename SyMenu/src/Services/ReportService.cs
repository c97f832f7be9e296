/*
 * Asks the user for a save path, then builds an Excel-style CSV report of every menu item in
 * memory and writes it in one go. The text starts with a "sep=," line and a header row of
 * localized captions. It then has one row per item from the flat item list, with type-specific
 * columns filled by runtime type checks. Every cell is wrapped as quote + text + quote-comma, so
 * each row ends with a trailing comma.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu.Services
{
    public class ReportService
    {
        /// <summary>
        /// _Pre and _Suf wrap each cell. _Header is the first line, which tells spreadsheet
        /// programs the separator is a comma.
        /// </summary>
        private string _Pre = "\"";
        private string _Suf = "\",";
        private string _Header = "sep=,";

        public void GetFullListSyItem()
        {
            string filePathAndName = string.Empty;

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                saveFileDialog.Reset();
                saveFileDialog.Title = LangHelper.FormOptions_saveItemsReport;
                saveFileDialog.FileName = @"SyMenuItemsReport.csv";
                saveFileDialog.Filter = @"SyMenu report file|";

                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    filePathAndName = saveFileDialog.FileName;
                }
            }

            // A cancelled dialog leaves the path empty, and nothing is built or written.
            if (string.IsNullOrEmpty(filePathAndName))
            {
                return;
            }

            StringBuilder stringBuilder = new StringBuilder(1000);
            stringBuilder.AppendLine(_Header);
            // Header captions are wrapped directly, not through ProcessStringForCSV, so their
            // quotes and line breaks are not escaped.
            stringBuilder.AppendLine(_Pre + LangHelper.FormConfiguration_lblName + _Suf +
                _Pre + LangHelper.FormConfiguration_lblEntityDescription + _Suf +
                _Pre + LangHelper.FormConfiguration_lblDescription + _Suf +
                _Pre + LangHelper.FormConfiguration_lblVersion + _Suf +
                _Pre + LangHelper.FormConfiguration_lblRun + _Suf +
                _Pre + LangHelper.FormConfiguration_lblShortcut + _Suf +
                _Pre + LangHelper.SyMenu_Hidden + _Suf +
                _Pre + @"GUID" + _Suf);

            var listToExport = SyItemsService.GetFlatSyItemList(false, false);

            foreach (SyBaseEntity syItemCurrent in listToExport)
            {
                string guid = string.IsNullOrEmpty(syItemCurrent.Guid) ? @"[No GUID]" : syItemCurrent.Guid;
                string name = string.IsNullOrEmpty(syItemCurrent.Name) ? @"[No name]" : syItemCurrent.Name;
                string entityType = string.Empty;
                string version = string.Empty;
                string description = string.IsNullOrEmpty(syItemCurrent.Description) ? string.Empty : syItemCurrent.Description;
                // An unknown GUID or an uninitialized counter list gives 0, which the next check
                // turns into an empty cell.
                string runCount = SyItemExecutionCounterService.GetExecutionIteration(syItemCurrent.Guid).ToString();

                if (runCount == @"0")
                {
                    runCount = string.Empty;
                }
                string shortcut = string.Empty;
                string hidden = syItemCurrent.IsHided ? LangHelper.SyMenu_Hidden : string.Empty;

                // These checks are independent ifs, so for a type matching several of them the
                // last match sets entityType. Only SyProgramCmd fills the shortcut and version
                // columns.
                if (syItemCurrent is SyDocument)
                {
                    entityType = ((SyDocument)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SyFolder)
                {
                    entityType = ((SyFolder)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SyProgramCmd)
                {
                    shortcut = ((SyProgramCmd)syItemCurrent).Shortcut;
                    version = ((SyProgramCmd)syItemCurrent).Version;
                    entityType = ((SyProgramCmd)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SyWinCmd)
                {
                    entityType = ((SyWinCmd)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SyLabel)
                {
                    entityType = ((SyLabel)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SySeparator)
                {
                    entityType = ((SySeparator)syItemCurrent).ClassDescription;
                }
                if (syItemCurrent is SyLink)
                {
                    entityType = ((SyLink)syItemCurrent).ClassDescription;
                }

                stringBuilder.AppendLine(
                    ProcessStringForCSV(name) +
                    ProcessStringForCSV(entityType) +
                    ProcessStringForCSV(description) +
                    ProcessStringForCSV(version) +
                    ProcessStringForCSV(runCount) +
                    ProcessStringForCSV(shortcut) +
                    ProcessStringForCSV(hidden) +
                    ProcessStringForCSV(guid));
            }

            // Overwrites any existing file at the chosen path.
            using (StreamWriter sw = new StreamWriter(filePathAndName))
            {
                sw.Write(stringBuilder.ToString());
            }
        }

        /// <summary>
        /// Escapes one cell: empty or null becomes a single space, quotes are doubled, and line
        /// breaks become spaces. CRLF is replaced before lone CR or LF, so it gives one space, not
        /// two. Example: Say "hi"&lt;CRLF&gt;now becomes "Say ""hi"" now",.
        /// </summary>
        private string ProcessStringForCSV(string textToProcess)
        {
            if (string.IsNullOrEmpty(textToProcess))
            {
                textToProcess = " ";
            }
            if (textToProcess.Contains(@"""")) // "
            {
                textToProcess = textToProcess.Replace(@"""", @""""""); // ""
            }
            if (textToProcess.Contains("\r\n"))
            {
                textToProcess = textToProcess.Replace("\r\n", " ");
            }
            if (textToProcess.Contains("\r"))
            {
                textToProcess = textToProcess.Replace("\r", " ");
            }
            if (textToProcess.Contains("\n"))
            {
                textToProcess = textToProcess.Replace("\n", " ");
            }

            return _Pre + textToProcess + _Suf;
        }
    }
}

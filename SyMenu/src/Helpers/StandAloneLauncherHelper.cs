/*
 * Launches a single program by GUID: it reloads the items file, looks the GUID up and launches the
 * entry with the click action only when it is a program command; any exception from these steps is
 * caught and nothing is reported.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Services;
using System.Windows.Forms;

namespace SyMenu.Helpers
{
    public static class StandAloneLauncherHelper
    {
        public static string ProgramToLaunchGUIDStore { get; set; }

        public static void LaunchProgram(string programToLaunchGuid)
        {
            try
            {
                SyItemsService.DeserializeXml();
				SyBaseEntity programToLaunch = SyItemsService.GetItemFromGuid(programToLaunchGuid, false, false);

				if (programToLaunch is SyProgramCmd programCmdToLaunch)
				{
					LaunchCommandHelper.LaunchCommand(programToLaunch, EnumSyItemAction.ActivatedByClick);
				}
			}
            catch
            {
            }
        }
	}
}

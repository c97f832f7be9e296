/*
 * Wraps a program folder path, which is set once at construction and is read-only afterward.
 */
namespace SyMenu.Plugin.Resources.V01.Entities
{
    public class SyMenuSettings
    {
        public string ProgramFolder { get; private set; }

        public SyMenuSettings(string programFolder)
        {
            ProgramFolder = programFolder;
        }
    }
}

using SyMenu.Libraries.Entities;

namespace SyMenu.Services
{
    /// <summary>
    /// Service that manage keys.
    /// </summary>
    public class KeyLoggerService
    {
        /// <summary>
        /// Save the keyboard listener
        /// </summary>
        public static KeyLoggerNew Instance;

        /// <summary>
        /// Constructor
        /// </summary>
        static KeyLoggerService()
        {
            // Created once, on first access to KeyLoggerService, and shared by all callers.
            Instance = new KeyLoggerNew();
        }
    }
}

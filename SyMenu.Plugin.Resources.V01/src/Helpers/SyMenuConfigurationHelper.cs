using System.Collections.Generic;
using System.Linq;

namespace SyMenu.Plugin.Resources.V01.Helpers
{
    public static class SyMenuConfigurationHelper
    {
        /// <summary>
        /// Assigned by the host; unlike the entity helper there is no null guard, so calling before
        /// assignment throws NullReferenceException.
        /// </summary>
        public static GetSyMenuConfigurationDelegate _GetSyMenuConfigurationDelegate;
        public delegate string GetSyMenuConfigurationDelegate(ConfigurationElementEnum conf);

        /// <summary>
        /// Return directly the asked configuration key from main program
        /// </summary>
        /// <param name="configuration">Configuration element asked</param>
        public static string GetConfigurationKey(ConfigurationElementEnum configuration)
        {
            // The returned string comes straight from the host with no caching, so each call asks
            // again.
            return _GetSyMenuConfigurationDelegate.Invoke(configuration);
        }

        /// <summary>
        /// List all available configuration by main program
        /// </summary>
        public enum ConfigurationElementEnum
        {
            /// <summary>
            /// Folder where SyMenu keeps its portable programs, as a full path
            /// </summary>
            SyMenuAppFolder = 1,
            /// <summary>
            /// SyMenu's own folder, the base of its relative paths
            /// </summary>
            SyMenuRelativeDirectory = 2,
            /// <summary>
            /// Values are fixed explicitly; new keys should take new numbers so existing ones keep
            /// their meaning.
            /// </summary>
            ProgramFilesPath = 0
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    /// <summary>
    /// A suite of the maker, whose definitions are downloaded from the web API
    /// ("suites/{name}", a zip of SPS files) into _Definitions.
    /// </summary>
    public class SPSSuiteNative : SPSSuiteBase
    {
        private const string LastUpdateMarkerFile = ".lastupdate";

        public SPSSuiteNative(string name, DirectoryInfo suiteFullPathRoot) : base(name, suiteFullPathRoot)
        {
        }

        public override bool IsNative => true;

        /// <summary>
        /// When the definitions were last downloaded; null when never.
        /// </summary>
        public DateTime? DefinitionLastUpdate
        {
            get
            {
                string marker = Path.Combine(SuiteFullPathDefinitions.FullName, LastUpdateMarkerFile);
                return File.Exists(marker) ? File.GetLastWriteTime(marker) : (DateTime?)null;
            }
        }

        /// <summary>
        /// Downloads the definitions and replaces the ones on disk. Programs that were not there or
        /// had another version are remembered as new or updated (none are new at the first
        /// download). A failed download throws with the message to show, and leaves the
        /// definitions as they were.
        /// </summary>
        public void ForceUpdateDefinitions()
        {
            byte[] definitionsZip;
            try
            {
                definitionsZip = WebAPIHelper.Call(WebAPIHelper.GetAPIUrl("suites/" + Uri.EscapeDataString(Name)), null, out _);
            }
            catch (WebException ex)
            {
                FileLogHelper.WriteError("Error in SPSSuiteNative.ForceUpdateDefinitions", ex);
                throw new Exception(LangHelper.FormSPS_GetAppListNetworkError, ex);
            }

            Dictionary<string, string> oldVersions = LoadDefinitions()
                .GroupBy(definition => definition.ProgramName, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(group => group.Key, group => group.First().Version, StringComparer.OrdinalIgnoreCase);

            FilesFoldersHelper.SafelyDeleteFolder(SuiteFullPathDefinitions);
            SuiteFullPathDefinitions.Create();
            CompressionHelper.UnzipFileToFolder(definitionsZip, SuiteFullPathDefinitions.FullName);
            File.WriteAllText(Path.Combine(SuiteFullPathDefinitions.FullName, LastUpdateMarkerFile), DateTime.Now.ToString("s"));
            ClearCache();

            NewPrograms.Clear();
            UpdatedPrograms.Clear();
            if (oldVersions.Count > 0)
            {
                foreach (SPSSchema definition in LoadDefinitions())
                {
                    if (!oldVersions.TryGetValue(definition.ProgramName, out string oldVersion))
                    {
                        NewPrograms.Add(definition.ProgramName);
                    }
                    else if (oldVersion != definition.Version)
                    {
                        UpdatedPrograms.Add(definition.ProgramName);
                    }
                }
            }
        }
    }
}

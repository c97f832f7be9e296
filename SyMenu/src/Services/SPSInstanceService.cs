using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Services
{
    /// <summary>
    /// The program suites, one folder each in the programs folder (ConfigurationHelper
    /// .ProgramFilesFolder): the maker's SyMenu and NirSoft suites, and custom suites, any other
    /// folder there holding a _Definitions folder. One instance per suite for the whole process.
    /// </summary>
    public static class SPSInstanceService
    {
        public const string SuiteSyMenuName = "SyMenuSuite";
        public const string SuiteNirSoftName = "NirSoftSuite";

        private static SPSSuiteNative _SuiteSyMenu;
        private static SPSSuiteNative _SuiteNirSoft;
        private static readonly Dictionary<string, SPSSuiteBase> _CustomSuites = new Dictionary<string, SPSSuiteBase>(StringComparer.OrdinalIgnoreCase);

        public static SPSSuiteNative SuiteSyMenu => _SuiteSyMenu ?? (_SuiteSyMenu = new SPSSuiteNative(SuiteSyMenuName, GetSuiteFolder(SuiteSyMenuName)));
        public static SPSSuiteNative SuiteNirSoft => _SuiteNirSoft ?? (_SuiteNirSoft = new SPSSuiteNative(SuiteNirSoftName, GetSuiteFolder(SuiteNirSoftName)));

        /// <summary>
        /// False on a read-only unit: nothing can be installed, updated or removed.
        /// </summary>
        public static bool IsWriteEnabled => !ConfigurationHelper.IsReadOnlyUnit;

        public static List<SPSSuiteBase> GetCustomSuites()
        {
            DirectoryInfo programsFolder = new DirectoryInfo(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.ProgramFilesFolder));
            if (!programsFolder.Exists)
            {
                return new List<SPSSuiteBase>();
            }
            return programsFolder.GetDirectories()
                .Where(folder => string.Compare(folder.Name, SuiteSyMenuName, true) != 0 && string.Compare(folder.Name, SuiteNirSoftName, true) != 0
                    && Directory.Exists(Path.Combine(folder.FullName, SPSSuiteBase.DefinitionsFolderName)))
                .OrderBy(folder => folder.Name, StringComparer.OrdinalIgnoreCase)
                .Select(folder =>
                {
                    if (!_CustomSuites.TryGetValue(folder.Name, out SPSSuiteBase suite))
                    {
                        suite = new SPSSuiteBase(folder.Name, folder);
                        _CustomSuites[folder.Name] = suite;
                    }
                    return suite;
                })
                .ToList();
        }

        /// <summary>
        /// The suite named name (case ignored), or null when there is none.
        /// </summary>
        public static SPSSuiteBase GetSuiteBaseInstanceByName(string name)
        {
            return (SPSSuiteBase)GetSuiteNativeInstanceByName(name)
                ?? GetCustomSuites().FirstOrDefault(suite => string.Compare(suite.Name, name, true) == 0);
        }

        /// <summary>
        /// The maker's suite named name (case ignored), or null when it is not one of them.
        /// </summary>
        public static SPSSuiteNative GetSuiteNativeInstanceByName(string name)
        {
            if (string.Compare(name, SuiteSyMenuName, true) == 0)
            {
                return SuiteSyMenu;
            }
            if (string.Compare(name, SuiteNirSoftName, true) == 0)
            {
                return SuiteNirSoft;
            }
            return null;
        }

        private static DirectoryInfo GetSuiteFolder(string name)
        {
            return new DirectoryInfo(Path.Combine(ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.ProgramFilesFolder), name));
        }
    }
}

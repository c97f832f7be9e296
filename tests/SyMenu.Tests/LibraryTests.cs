/*
 * Writes the item tree and the configuration to their files and reads them back, and checks how
 * paths under and beside the app folder are encoded as relative paths. All of this uses the shared
 * static state of ConfigurationHelper and SyRootService. Each test saves the static values it
 * changes and restores them in a finally block, so later tests start from the same configuration.
 */
using System.IO;
using System.Linq;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using Xunit;

namespace SyMenu.Tests
{
    /// <summary>The rules of SyMenu.Libraries that every job rests on: the items file, the configuration file, relative paths.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so TestProfile.Ensure runs before every
        /// test.
        /// </summary>
        public LibraryTests() { TestProfile.Ensure(); }

        [Fact]
        public void ItemsFileRoundTripKeepsKindsNamesAndTree()
        {
            // SyRootService.Instance is static and shared by all tests, so it is saved here and
            // restored in the finally block.
            var saved = SyRootService.Instance;
            try
            {
                var drive = ConfigurationHelper.AppDrive;
                var root = new SyRootItem();
                SyRootService.Instance = root;
                // Each entity registers itself with the parent it is given.
                var program = new SyProgramCmd(root, drive, "Editor", "./Apps/editor.exe", "", "-n");
                var container = new SyContainer(root, drive, "Office", "", EnumAppIcon.FolderOpenedBlue);
                new SyDocument(container, drive, "Notes", "./Docs/notes.txt", "", "my notes");
                new SySeparator(root, drive, "sep");
                new SyLabel(root, drive, "Tools");
                new SyLink(root, drive, "Site", "", "http://127.0.0.1/", "a page");
                new SyFolder(root, drive, "Home", "./Profiles", "", "");

                // Writes the tree under the current Instance to the items file and reads it back.
                // The read replaces Instance with a new root, which the NotSame check below relies
                // on.
                SyItemsService.SerializeXml();
                SyItemsService.DeserializeXml();

                var items = SyRootService.Instance.ListItems;
                Assert.NotSame(root, SyRootService.Instance);
                // Only top-level items are listed, in insertion order. The document sits under the
                // container and is checked separately.
                Assert.Equal(new[] { "SyProgramCmd", "SyContainer", "SySeparator", "SyLabel", "SyLink", "SyFolder" }, items.Select(i => i.GetType().Name));
                var loadedProgram = Assert.IsType<SyProgramCmd>(items[0]);
                Assert.Equal(program.Guid, loadedProgram.Guid);
                Assert.Equal("-n", loadedProgram.Param);
                var loadedDocument = Assert.IsType<SyDocument>(Assert.Single(((SyContainer)items[1]).ListItems));
                Assert.Equal("Notes", loadedDocument.Name);
                Assert.Equal("my notes", loadedDocument.Description);
                // Index 4 is the link, the fifth top-level item.
                Assert.Equal("http://127.0.0.1/", ((SyLink)items[4]).Url);
            }
            finally
            {
                SyRootService.Instance = saved;
            }
        }

        [Fact]
        public void ConfigurationFileRoundTripRestoresSavedFlags()
        {
            bool before = ConfigurationHelper.ConfirmOnCloseEnabled;
            string structure = ConfigurationHelper.XmlContextualMenuStructure;
            try
            {
                // A null structure is replaced with an empty element before saving. The finally
                // block restores the saved value, even when it was null.
                ConfigurationHelper.XmlContextualMenuStructure ??= "<menuStructure />";
                // The flipped flag is saved and then set back in memory, so only the reload can
                // bring the flipped value back.
                ConfigurationHelper.ConfirmOnCloseEnabled = !before;
                ConfigurationHelper.SaveXmlConfig();
                ConfigurationHelper.ConfirmOnCloseEnabled = before;

                ConfigurationHelper.DeserializeXml();

                Assert.Equal(!before, ConfigurationHelper.ConfirmOnCloseEnabled);
            }
            finally
            {
                ConfigurationHelper.ConfirmOnCloseEnabled = before;
                // Saving again leaves the file holding the original flag.
                ConfigurationHelper.SaveXmlConfig();
                ConfigurationHelper.XmlContextualMenuStructure = structure;
            }
        }

        [Fact]
        public void PathsInsideAndBesideTheAppFolderAreStoredRelative()
        {
            string app = ConfigurationHelper.AppFolder;
            char s = Path.DirectorySeparatorChar;
            string inside = Path.Combine(app, "Apps", "x.exe");
            // A folder beside the app folder, reached by going one level up.
            string beside = Path.Combine(Path.GetDirectoryName(app), "Other", "y.exe");

            // With the app folder at /a/SyMenu, /a/SyMenu/Apps/x.exe encodes as ./Apps/x.exe and
            // /a/Other/y.exe encodes as ../Other/y.exe.
            Assert.Equal("." + s + "Apps" + s + "x.exe", ConfigurationHelper.RelativePathEncodeSyMenuBase(inside));
            Assert.Equal(".." + s + "Other" + s + "y.exe", ConfigurationHelper.RelativePathEncodeSyMenuBase(beside));
            // Resolving the encoded path gives back the original absolute path.
            Assert.Equal(inside, ConfigurationHelper.RelativePathResolveSyMenuBase(ConfigurationHelper.RelativePathEncodeSyMenuBase(inside)));
        }
    }
}

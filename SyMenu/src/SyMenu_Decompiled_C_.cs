/*
 * Collects the pieces that link the menu tree to its lookups: delegate types used as callback
 * signatures, a static holder of the root menu item, a URL link entity that is read from and
 * written to XML, regex helpers for paths, extensions and URLs, and an entity for items found in
 * window searches. ExtensionManagerHelper starts at SyRootService.Instance and recurses through
 * every container beneath it to collect programs that declare file extensions. WinBaseEntity
 * resolves its icon lazily in AddIcon and compares by path plus parameters.
 */
namespace SyMenu
{
    using SyMenu.Controls;
    using SyMenu.Entities;
    using SyMenu.Entities.Result;
    using SyMenu.Helpers;
    using SyMenu.Interfaces;
    using SyMenu.Services;
    using SyMenu.Windows;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Query;
    using System.Reflection;
    using System.Security.Cryptography.X509Certificates;
    using System.Text.RegularExpressions;
    using System.Web.Services;
    using System.Windows.Forms;
    using System.Xml.XPath;

    /// <summary>
    /// Only groups nested delegate types under one name; an instance holds no state.
    /// </summary>
    public class AppDelegate
    {
        public AppDelegate()
        {
        }

        /// <summary>
        /// Receives the search results, split into menu entities, menu strip items, window items
        /// and file system results, in one call.
        /// </summary>
        public delegate void CallbackFromSearchThread(List<SyBaseEntity> syMenuItemList, List<ToolStripItem> toolItemListOut, WinItemSearchResult windowsItemList, FileSystemSearchResult fileSystemServiceResult);

        public delegate bool CallbackFromSearchThreadFileCanContinue(Guid guid);

        public delegate void CallbackFromSecondaryThread();

        public delegate void ClickNotification(object sender, MouseEventArgs e);

        public delegate void CurrentItemGestureChange(string guid, string gesture);

        public delegate void MessageFromSecondaryThread(string message);

        public delegate void MessageFromSecondaryThread2(string message1, string message2);

        public delegate void RecursionControlDelegateVoid(Control sc);

        /// <summary>
        /// Takes a container and returns a program command, for recursive searches that stop on a
        /// found item.
        /// </summary>
        public delegate SyProgramCmd RecursionSyContainerDelegate(ISyContainer sc);

        public delegate void RecursionSyContainerDelegateVoid(ISyContainer sc);

        internal delegate void RecursionSyTreeNodeDelegateVoid(SyTreeNode tn);

        public delegate ToolStripItem[] RecursiveLoadChildren(ISyContainer parentSyContainer);

        public delegate void RercursionFoldersDelegate(DirectoryInfo folder, TreeNode node);

        public delegate void RercursionSyTreeNodesDelegate(TreeNodeCollection nodes);

        public delegate void StringListFromSecondaryThread(List<string> list);
    }
}

namespace SyMenu.Services
{
    using SyMenu.Helpers;
    using SyMenu;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml.XPath;

    /// <summary>
    /// Holds the root of the menu tree, from which the tree walks in ExtensionManagerHelper begin.
    /// </summary>
    public static class SyRootService
    {
        /// <summary>
        /// A public, non-readonly static field, so any code can replace the root that later tree
        /// walks will start from.
        /// </summary>
        public static SyRootItem Instance;
        static SyRootService()
        {
            // The static constructor runs before the first access to the class, so Instance is
            // never null on first read.
            Instance = new SyRootItem();
        }
    }
}

namespace SyMenu
{
    using SyMenu.Helpers;
    using SyMenu.Interfaces;
    using SyMenu.Services;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Xml.XLinq;

    /// <summary>
    /// A menu entity whose payload is a URL string, stored as a "url" child element in XML.
    /// </summary>
    public class SyLink : SyBaseEntity, ISyUrl
    {
        private string _className;
        private string _url;
        public override string className
        {
            get => _className;
            set => _className = value;
        }
        public string Url
        {
            get => _url;
            set => _url = value;
        }
        /// <summary>
        /// Chains to the private constructor, which sets Url to empty; this body then overwrites it
        /// with the given value.
        /// </summary>
        public SyLink(ISyContainer parent, string appDrive, string name, string pathIcon, string url, string description) : this(parent, appDrive, name, pathIcon, description)
        {
            this.className = "SyLink";
            this.Url = url;
        }
        /// <summary>
        /// Initialized per instance from the language resources, separately from the constructors.
        /// </summary>
        public string ClassDescription = LangHelper.SyMenu_SyLink_classNameDescription;
        private SyLink(ISyContainer parent, string appDrive, string name, string pathIcon, string description) : base(parent, appDrive, name, pathIcon, description)
        {
            this.className = "SyLink";
            this.Url = string.Empty;
        }
        /// <summary>
        /// Reads the URL from the "url" child of the element, the same child that
        /// GetXmlElementFromInstance writes, so a link survives a save and reload.
        /// </summary>
        public SyLink(ISyContainer parent, string appDrive, XElement el) : base(parent, appDrive, el)
        {
            this.className = "SyLink";
            this.Url = base.ValueFromChildElement("url", el);
        }
        /// <summary>
        /// Takes the base element, renames it to className ("SyLink") and appends the url child,
        /// which the XML constructor reads back.
        /// </summary>
        internal override XElement GetXmlElementFromInstance()
        {
            XElement xmlElementFromInstance = base.GetXmlElementFromInstance();
            xmlElementFromInstance.Name = this.className;
            xmlElementFromInstance.Add(new XElement("url", this.Url));
            return xmlElementFromInstance;
        }
        public override SyIcon GetIconItem()
        {
            // The stored icon path may be relative and is resolved first; the service's Url icon
            // is passed along as the second argument.
            return AppIconService.Instance.GetIcoFile(ConfigurationHelper.RelativePathResolve(this.PathIcon), AppIconService.Instance.Url);
        }
        /// <summary>
        /// Tests only whether System.Uri can parse Url as an absolute URI: a null value or a bare
        /// name with no scheme makes the constructor throw, and any exception yields false.
        /// </summary>
        public bool VerifyUrl()
        {
            try
            {
                Uri uri = new Uri(this.Url);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

namespace SyMenu.Helpers
{
    using SyMenu;
    using SyMenu.Interfaces;
    using SyMenu.Services;
    using System.Text.RegularExpressions;
    using System.Collections.Generic;
    using System.Query;
    using System;

    public static class RegexHelper
    {
        private const string regexLocalFilePath = @"[a-zA-Z]:\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*";
        private const string regexURNPath = @"\\\\[a-zA-Z0-9_-]+\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*";
        private const string regexExtension = @"[.][^/=*?""%:<>|. ]+";
        private const string regexUrlProtocol = @"^((ht|f)tp(s?)://)";
        private const string regexIsCharNumber = @"[0-9]";
        private const string regexIsStringPositiveIntegerNumber = @"^[0-9]*$";
        /// <summary>
        /// Finds a file path inside free text: drive-letter paths are tried first, then UNC paths,
        /// and in each case the last match wins; when neither pattern matches the result is empty.
        /// </summary>
        public static string ExtractFullPathFromString(string stringToAnalize)
        {
            string str = string.Empty;
            // Forward slashes become backslashes first, so both patterns, which require backslash
            // separators, also accept paths typed with slashes.
            stringToAnalize = stringToAnalize.Replace("/", @"\");
            // Greedy matching runs to the text's end and backs off to the last dot, so "run
            // C:\Tools\app.exe now" yields "C:\Tools\app.exe"; a colon ends the character class,
            // so a second drive letter starts a new match.
            MatchCollection matchs = System.Text.RegularExpressions.Regex.Matches(stringToAnalize, @"[a-zA-Z]:\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*");
            if (matchs.Count > 0)
            {
                return matchs[matchs.Count - 1].Value;
            }
            matchs = System.Text.RegularExpressions.Regex.Matches(stringToAnalize, @"\\\\[a-zA-Z0-9_-]+\\[^/=*?""%:<>|]+[.][a-zA-Z0-9]*");
            if (matchs.Count > 0)
            {
                return matchs[matchs.Count - 1].Value;
            }
            return string.Empty;
        }
        /// <summary>
        /// The first match must equal the whole input: ".txt" passes, "txt" fails for lack of a
        /// dot, and ".tar.gz" fails because dots stop the match at ".tar".
        /// </summary>
        public static bool CheckExtension(string extension)
        {
            Match match = System.Text.RegularExpressions.Regex.Match(extension, @"[.][^/=*?""%:<>|. ]+");
            if (!match.Success)
            {
                return false;
            }
            return (match.Groups[0].Value == extension);
        }
        /// <summary>
        /// The input is lowercased and must begin with http, https, ftp or ftps followed by "://".
        /// </summary>
        public static bool CheckProtocolUrlString(string url)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(url.ToLower(), @"^((ht|f)tp(s?)://)");
        }
        /// <summary>
        /// Accepts only the ASCII digits 0 to 9.
        /// </summary>
        public static bool IsNumber(char number)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(number.ToString(), @"[0-9]");
        }
        /// <summary>
        /// The pattern is anchored and allows zero digits, so an empty string returns true, while
        /// "-1" and "1.5" return false.
        /// </summary>
        public static bool IsNumber(string number)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(number, regexIsStringPositiveIntegerNumber);
        }
    }

    public static class ExtensionManagerHelper
    {
        /// <summary>
        /// The key is lowercased before the search; when activatedToo is true only enabled items
        /// are searched, otherwise all. When several programs list the extension, the first in
        /// tree-walk order wins; no match returns null.
        /// </summary>
        public static SyProgramCmd GetSyProgramByExtension(string extension, bool activatedToo)
        {
            List<SyProgramCmd> listToQuery;
            IEnumerable<SyProgramCmd> enumerable;
            extension = extension.ToLower();
            if (activatedToo)
            {
                listToQuery = GetAllExtensionManagerEnableItem();
            }
            else
            {
                listToQuery = GetAllExtensionManagerItem();
            }
            enumerable = Sequence.Where(listToQuery, delegate (SyProgramCmd i) {
                return i.Extensions.Contains(extension);
            });
            if (Sequence.Count(enumerable) == 0)
            {
                return null;
            }
            return Sequence.FirstOrDefault(enumerable);
        }
        private static List<SyProgramCmd> GetAllExtensionManagerEnableItem()
        {
            List<SyProgramCmd> allExtensionManagerItem = GetAllExtensionManagerItem();
            IEnumerable<SyProgramCmd> source = Sequence.Where(allExtensionManagerItem, delegate (SyProgramCmd i) {
                return i.IsExtensionManagerEnabled;
            });
            return Sequence.ToList(source);
        }
        /// <summary>
        /// Walks the whole tree from the root and returns every program command with at least one
        /// extension, in visit order.
        /// </summary>
        public static List<SyProgramCmd> GetAllExtensionManagerItem()
        {
            List<SyProgramCmd> listExtensionManagerItem = new List<SyProgramCmd>();
            // The variable is declared and set to null before the lambda is assigned, because C#
            // lets a lambda call itself only through a variable that is already definitely
            // assigned.
            AppDelegate.RecursionSyContainerDelegateVoid recDel = null;
            recDel = delegate (ISyContainer parent) {
                IEnumerable<SyProgramCmd> source = Sequence.Select(Sequence.Where(parent.ListItems, delegate (SyBaseEntity i) {
                    return (((i is SyProgramCmd) && ((i as SyProgramCmd).Extensions.Count > 0)));
                }), delegate (SyBaseEntity i) {
                    return i as SyProgramCmd;
                });
                // A container's own programs are added before recursing, so parents' items precede
                // those of their sub-containers.
                listExtensionManagerItem.AddRange(source);
                IEnumerable<ISyContainer> enumerable2 = Sequence.Select(Sequence.Where(parent.ListItems, delegate (SyBaseEntity i) {
                    return i is ISyContainer;
                }), delegate (SyBaseEntity i) {
                    return (ISyContainer) i;
                });
                foreach (ISyContainer container in enumerable2)
                {
                    recDel(container);
                }
            };
            recDel(SyRootService.Instance);
            return listExtensionManagerItem;
        }
        /// <summary>
        /// Builds tooltip text from a single tree walk: an "activated" header followed by one "Name
        /// (ext1, ext2)" line per enabled program, then a blank line, then a "not activated"
        /// section built the same way.
        /// </summary>
        public static string GetExtensionManagerItemNamesAndStatus()
        {
            string separator = string.Empty;
            List<SyProgramCmd> allExtensionManagerItem = GetAllExtensionManagerItem();
            // Marks whether the current section's header has been written, so each header appears
            // once and only when its section has items.
            bool flag = false;
            IEnumerable<SyProgramCmd> enumerable = Sequence.Where(allExtensionManagerItem, delegate (SyProgramCmd i) {
                return i.IsExtensionManagerEnabled;
            });
            foreach (SyProgramCmd cmd in enumerable)
            {
                if (!flag)
                {
                    separator = separator + LangHelper.ExtensionManager_Tooltip_Activated + System.Environment.NewLine;
                    flag = true;
                }
                // For an enabled program "Viewer" with ".jpg" and ".png" this appends "Viewer
                // (.jpg, .png)" and a newline.
                separator = separator + string.Format("{0} ({1}){2}", cmd.Name, string.Join(", ", cmd.Extensions.ToArray()), System.Environment.NewLine);
            }
            if (flag)
            {
                separator = separator + System.Environment.NewLine;
            }
            flag = false;
            IEnumerable<SyProgramCmd> enumerable2 = Sequence.Where(allExtensionManagerItem, delegate (SyProgramCmd i) {
                return !i.IsExtensionManagerEnabled;
            });
            foreach (SyProgramCmd cmd in enumerable2)
            {
                if (!flag)
                {
                    separator = separator + LangHelper.ExtensionManager_Tooltip_NotActivated + System.Environment.NewLine;
                    flag = true;
                }
                separator = separator + string.Format("{0} ({1}){2}", cmd.Name, string.Join(", ", cmd.Extensions.ToArray()), System.Environment.NewLine);
            }
            // Text stays empty only when no program declares extensions; the "no programs" message
            // is returned then.
            if (separator.Length == 0)
            {
                separator = LangHelper.SyMenu_NoPrograms;
            }
            return separator;
        }
    }
}

namespace SyMenu
{
    using SyMenu.Helpers;
    using SyMenu.Services;
    using SyMenu.Windows;
    using System;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Name and Path are set only by the constructors; equality and hashing use Path plus Param,
    /// while ordering uses Path alone.
    /// </summary>
    public class WinBaseEntity : IEquatable<WinBaseEntity>, IComparable<WinBaseEntity>
    {
        private string _name;
        private string _path;
        private string _param;
        private string _domain;
        private string _userName;
        private string _password;
        private Icon _iconElement;
        public string Name
        {
            get => _name;
            private set => _name = value;
        }
        public string Path
        {
            get => _path;
            private set => _path = value;
        }
        public string Param
        {
            get => _param;
            set => _param = value;
        }
        public string Domain
        {
            get => _domain;
            set => _domain = value;
        }
        public string UserName
        {
            get => _userName;
            set => _userName = value;
        }
        public string Password
        {
            get => _password;
            set => _password = value;
        }
        public Icon IconElement
        {
            get => _iconElement;
            set => _iconElement = value;
        }
        /// <summary>
        /// Sets IconElement once; when an icon is already present nothing changes, so a later call
        /// does not replace it.
        /// </summary>
        public void AddIcon()
        {
            Icon icon = this.IconElement;
            if (icon != null)
            {
                return;
            }
            icon = null;
            string fileName = this.Path;
            string str = System.IO.Path.GetExtension(fileName).ToLower();
            // For a shortcut, its own icon is used only when IconIndex is non-negative; otherwise
            // the target path decides the icon.
            if (str == ".lnk")
            {
                string str3 = string.Empty;
                using (ShellShortcut shellShortcut = new ShellShortcut(fileName))
                {
                    icon = (((shellShortcut.IconIndex >= 0)) ? shellShortcut.Icon : null);
                    str3 = shellShortcut.Path;
                }
                if ((icon == null) && Directory.Exists(str3))
                {
                    icon = AppIconService.Instance.Directory;
                }
                // When the target file exists, the extension and file name switch to the target,
                // so "tool.lnk" pointing to an .exe takes its icon from that program.
                if ((icon == null) && System.IO.File.Exists(str3))
                {
                    str = System.IO.Path.GetExtension(str3).ToLower();
                    fileName = str3;
                }
            }
            if (icon == null)
            {
                if (str == ".exe")
                {
                    icon = IconManagerHelper.GetIconFromFile(fileName, AppIconService.Instance.Program);
                }
                else if (str == ".jar")
                {
                    icon = AppIconService.Instance.Program;
                }
                else
                {
                    // Other extensions are looked up in the configured icon list, and a null
                    // result falls back to the default icon.
                    icon = ConfigurationHelper.IconConfigurationList.GetIconFromExtension(str).IconObject;
                }
                if (icon == null)
                {
                    icon = AppIconService.Instance.Default;
                }
            }
            // The start icon is used only if every previous step left the icon null.
            this.IconElement = (icon == null) ? AppIconService.Instance.Start : icon;
        }
        public WinBaseEntity(string name, string path, Icon icon)
        {
            this.Name = name;
            this.Path = path;
            this.IconElement = icon;
        }
        public WinBaseEntity(string name, string path) : this(name, path, null)
        {
        }
        public bool Equals(WinBaseEntity other)
        {
            if (object.ReferenceEquals(other, null))
            {
                return false;
            }
            if (object.ReferenceEquals(this, other))
            {
                return true;
            }
            // Comparison is ordinal and ignores case; a null Param concatenates as empty, and the
            // same path with different parameters counts as a different item.
            return (this.Path + this.Param).Equals(other.Path + other.Param, StringComparison.OrdinalIgnoreCase);
        }
        public override int GetHashCode()
        {
            // Uses the same key and comparer as Equals, so equal items hash alike in dictionaries
            // and hash sets.
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Path + this.Param);
        }
        int IComparable<WinBaseEntity>.CompareTo(WinBaseEntity other)
        {
            // Implemented explicitly, so it is reached only through IComparable<WinBaseEntity>, as
            // the default comparer does when sorting; it compares paths only, case- and
            // culture-sensitively, and reads other.Path, so other must not be null.
            return this.Path.CompareTo(other.Path);
        }
    }
}

/*
 * Describes the contextual menu's layout as a tree of named elements and turns that tree into
 * WinForms menu items, plus the event-argument classes used around the menu. A layout is read as
 * XML, either the configured string or one of three built-in templates, and
 * `GetMenuStructureFromXElement` keeps only names that `BuildStructureElementByName` knows.
 * `BuildContextMenu` walks the tree and, for each name, takes the first item with that name from
 * the pool passed to the constructor, nesting items to match the tree. While building it records
 * special elements in flags; static flags are shared by all instances, so the last build decides
 * them. Callers then run `ReplacePlaceholderWithSyItems` on the built list to put the user's items
 * where the placeholder sits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Services;
using static SyMenu.Entities.AppDelegateGraphicalObjects;

namespace SyMenu
{
  /// <summary>
  /// One node of a menu layout: a name plus rules for that node, with child nodes forming the
  /// nested menus.
  /// </summary>
  public class MenuStructureElement
  {
    public string InternalName { get; set; }

    /// <summary>
    /// Order of the list is the order the items appear in the built menu.
    /// </summary>
    public List<MenuStructureElement> Children { get; set; }

    public bool IsMandatory { get; set; }

    public bool AllowsChildren { get; set; }

    public bool AllowsDuplication { get; set; }

    public bool AllowSearch { get; set; }


    /// <summary>
    /// Used by the structure builders, which choose the flag combination for each element name.
    /// </summary>
    public MenuStructureElement(string name, bool isMandatory, bool allowChildren, bool allowSearch)
    {
      InternalName = name;
      Children = new List<MenuStructureElement>();
      IsMandatory = isMandatory;
      AllowsChildren = allowChildren;
      AllowSearch = allowSearch;
    }

    /// <summary>
    /// Leaves `Children` null, so a node made this way cannot be cloned, serialized or walked until
    /// the list is assigned.
    /// </summary>
    public MenuStructureElement()
    {

    }

    public void InitializeFromConfiguration()
    {
      string xmlMenuStructure = Libraries.Helpers.ConfigurationHelper.XmlContextualMenuStructure;
    }

    /// <summary>
    /// Returns the bare name, which is empty for the root made by `GetMenuStructureFromXElement`.
    /// </summary>
    public override string ToString()
    {
      return this.InternalName;
    }

    /// <summary>
    /// Copies the whole subtree recursively, so edits to the clone's children never reach this
    /// tree.
    /// </summary>
    public MenuStructureElement Clone()
    {
      MenuStructureElement clone = new MenuStructureElement(this.InternalName, this.IsMandatory, this.AllowsChildren, this.AllowSearch);

      foreach (var item in this.Children)
        clone.Children.Add(item.Clone());

      return clone;
    }

    /// <summary>
    /// The root is always written as `menuStructure` whatever this node's own name is, and only
    /// child names are written, no flags. Reading the result back with
    /// `GetMenuStructureFromXElement` restores the flags from the names.
    /// </summary>
    public string GetXml()
    {
      System.Xml.Linq.XElement x = new System.Xml.Linq.XElement("menuStructure");

      MenuStructureCreateRecurringElementToXml(x, this);

      return x.ToString();
    }

    #region Private methods

    /// <summary>
    /// Depth-first: each child becomes an element named after it, appended in list order, and its
    /// own children go inside it.
    /// </summary>
    private void MenuStructureCreateRecurringElementToXml(System.Xml.Linq.XElement x, MenuStructureElement element)
    {
      if (x == null || element == null)
        return;

      foreach (MenuStructureElement childElement in element.Children)
      {
        System.Xml.Linq.XElement xChild = new System.Xml.Linq.XElement(childElement.InternalName);

        x.Add(xChild);
        MenuStructureCreateRecurringElementToXml(xChild, childElement);
      }
    }


    #endregion
  }

  /// <summary>
  /// Builds the contextual menu from a layout tree and a pool of prebuilt items, matching layout
  /// names to item names.
  /// </summary>
  public class MenuStructureManager : IDisposable
  {
    #region Public Constants

    /// <summary>
    /// These strings serve as XML tag names in the layouts and must equal the `Name` of the
    /// matching pool item, compared without regard to case.
    /// </summary>
    public const string ElementTitle = "title";
    public const string ElementActionModifier = "modifier";
    public const string ElementSeparator = "separator";
    public const string ElementSearch = "search";
    public const string ElementMyComputer = "myComputer";
    public const string ElementHostPrograms = "hostPrograms";
    public const string ElementTools = "tools";
    public const string ElementOptions = "options";
    public const string ElementUserItemPlaceholder = "placeholder";
    public const string ElementPlugin = "plugin";
    public const string ElementExit = "exit";
    public const string ElementConfiguration = "configuration";
    public const string ElementAddSPS = "addSps";
    public const string ElementExtensionManager = "extManager";
    public const string ElementAutoexecOnStart = "autoexecStart";
    public const string ElementCheckUpdate = "update";
    public const string ElementElevate = "elevate";
    public const string ElementReload = "reload";
    public const string ElementAbout = "about";
    public const string ElementRecent = "recent";
    public const string ElementMostExecuted = "mostExecuted";

    #endregion


    #region Private Constants

    /// <summary>
    /// Every element a layout may hold; its order is the order `GetAllPossibleElement` returns them
    /// in.
    /// </summary>
    private static readonly string[] _CompleteList = {   
                                                         ElementTitle, 
                                                         ElementActionModifier, 
                                                         ElementSeparator, 
                                                         ElementSearch, 
                                                         ElementMyComputer,
                                                         ElementRecent, 
                                                         ElementMostExecuted,
                                                         ElementTools,
                                                         ElementOptions,
                                                         ElementUserItemPlaceholder,
                                                         ElementPlugin,
                                                         ElementExit,
                                                         ElementConfiguration,
                                                         ElementAddSPS,
                                                         ElementExtensionManager,
                                                         ElementAutoexecOnStart,
                                                         ElementCheckUpdate,
                                                         ElementElevate,
                                                         ElementReload, 
                                                         ElementAbout,
                                                         ElementHostPrograms
                                                         };

    #endregion

    #region Static Properties

    /// <summary>
    /// Layout loaded by the static constructor and replaced on each
    /// `RefreshStructureFromConfiguration` call.
    /// </summary>
    public static MenuStructureElement ContextualMenuStructure { get; private set; }

    /// <summary>
    /// Static, so it reflects the most recent `BuildContextMenu` call on any instance.
    /// </summary>
    private static bool _IsActionModifierAdded = false;

    private static bool _IsSearchDropDownAdded = false;

    #endregion

    #region Instance properties

    /// <summary>
    /// True only after a build placed the placeholder element in the menu.
    /// </summary>
    public bool ExistUserItemPlaceholder { get { return (_ToolStripUserItemPlaceholder != null); } }

    public bool ExistMyComputerElement { get; private set; }

    public bool ExistHostProgramsElement { get; private set; }

    public bool ExistAddSPS { get; private set; }

    /// <summary>
    /// Items whose layout element has `AllowSearch` set, recreated empty at the start of each
    /// public build.
    /// </summary>
    public List<ToolStripItem> ItemListForSearch { get; set; }

    #endregion


    /// <summary>
    /// Only meaningful after a `BuildContextMenu` call, which resets and then sets the flag.
    /// </summary>
    public static bool IsActionModifierAvailable()
    {
      return _IsActionModifierAdded;
    }

    public static bool IsSearchDropdownAvailable()
    {
      return _IsSearchDropDownAdded;
    }

    /// <summary>
    /// Pool of ready-made items; the build takes from it and never creates items, except
    /// separators.
    /// </summary>
    private ToolStripItem[] ToolStripItemsComplete = null;

    private MenuStructureElement RootMenuStructureElement = null;

    private CreateSeparatorDelegate CreateSeparator = null;

    /// <summary>
    /// Set when the build adds the placeholder; `ReplacePlaceholderWithSyItems` needs its
    /// `OwnerItem` to find where it sits.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem _ToolStripUserItemPlaceholder = null;

    /// <summary>
    /// Runs once before the type is first used, so `ContextualMenuStructure` is never null when
    /// first read.
    /// </summary>
    static MenuStructureManager()
    {
      RefreshStructureFromConfiguration();
    }

    /// <summary>
    /// An empty, missing or unparsable setting falls back to a template: Base for a first run,
    /// Advanced otherwise. An XML root with no descendants, such as `&lt;menuStructure/&gt;`,
    /// counts as missing too.
    /// </summary>
    public static void RefreshStructureFromConfiguration()
    {
      string xmlMenuStructure = Libraries.Helpers.ConfigurationHelper.XmlContextualMenuStructure;

      var xml = ConvertStringToXElement(xmlMenuStructure);

      //No configuration
      if (xml == null || xml.Descendants().Count() == 0)
      {
        if (Libraries.Helpers.ConfigurationHelper.IsFirstTimeOnSyMenu == true)
          ContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Base);
        else
          ContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Advanced);
      }
      else
      {
        // Unknown tags are dropped here, so a valid but fully unknown layout yields a root with no
        // children.
        ContextualMenuStructure = GetMenuStructureFromXElement(xml);
      }

    }

    /// <summary>
    /// Unlike the configuration path, the XML is parsed directly with `XElement.Parse`, so
    /// malformed input throws here rather than falling back.
    /// </summary>
    public MenuStructureManager(ToolStripItem[] toolStripItemsComplete, CreateSeparatorDelegate createSeparatorDelegate, string xmlMenuStructureElement)
    {
      this.ToolStripItemsComplete = toolStripItemsComplete;

      System.Xml.Linq.XElement root = System.Xml.Linq.XElement.Parse(xmlMenuStructureElement);

      this.RootMenuStructureElement = GetMenuStructureFromXElement(root);

      this.CreateSeparator = createSeparatorDelegate;
    }



    /// <summary>
    /// Resets every flag first because they are only set when an element is found, never cleared
    /// later. The top level is built under a throwaway item, and its dropdown contents are copied
    /// out as the result.
    /// </summary>
    public List<ToolStripItem> BuildContextMenu()
    {
      _IsSearchDropDownAdded = false;
      _ToolStripUserItemPlaceholder = null;
      _IsActionModifierAdded = false;
      ExistMyComputerElement = false;
      ExistHostProgramsElement = false;
      ExistAddSPS = false;

      ItemListForSearch = new List<ToolStripItem>();

      // This item's `OwnerItem` is what `ReplacePlaceholderWithSyItems` sees for placeholders at
      // the top level.
      var baseItem = new ToolStripMenuItem();

      var result = BuildContextMenu(baseItem, RootMenuStructureElement);

      // The `ArrayList` copy gives a separate list, so later inserts into the result do not alter
      // the dropdown collection.
      System.Collections.ArrayList item = new System.Collections.ArrayList(((ToolStripDropDownItem)result).DropDownItems);

      List<ToolStripItem> toolStripItems = item.OfType<ToolStripItem>().ToList();

      return toolStripItems;
    }


    /// <summary>
    /// `fullList` must be the list returned by `BuildContextMenu` when the placeholder is at the
    /// top level, since its index is looked up there. Example: [title, separator, placeholder,
    /// exit] with three items becomes [title, separator, a, b, c, exit].
    /// </summary>
    public void ReplacePlaceholderWithSyItems(ToolStripItem[] syitemList, List<ToolStripItem> fullList)
    {
      if (_ToolStripUserItemPlaceholder == null)
        return;

      ToolStripItem toolStripMenuItemHoster;

      // With nothing to show, a single disabled entry with a tooltip takes the placeholder's spot
      // instead of leaving a gap.
      if (syitemList.Length == 0)
      {
        var noItemsEntry = Helpers.FormHelper.CreateToolStripMenuItemNative("", Libraries.Helpers.LangHelper.FormTaskBar_menuNoUserItemConfigured);
        noItemsEntry.Enabled = false;
        noItemsEntry.ToolTipText = Libraries.Helpers.LangHelper.FormTaskBar_menuNoUserItemConfigureTooltip;
        syitemList = new ToolStripItem[] { noItemsEntry };

      }

      // The owner tells whether the placeholder sits in a submenu or at the top level under the
      // throwaway build item.
      toolStripMenuItemHoster = _ToolStripUserItemPlaceholder.OwnerItem;

      if (toolStripMenuItemHoster == null)
        return;

      // Tested before the plain `ToolStripMenuItem` case, so a marquee owner is always handled
      // inside its own dropdown.
      if (toolStripMenuItemHoster is Controls.SyToolStripMenuItemMarquee)
      {
        Controls.SyToolStripMenuItemMarquee cms = toolStripMenuItemHoster as Controls.SyToolStripMenuItemMarquee;

        int index = cms.DropDownItems.IndexOf(_ToolStripUserItemPlaceholder);

        cms.DropDownItems.RemoveAt(index);

        for (int i = 0; i < syitemList.Length; i++)
          cms.DropDownItems.Insert(index + i, syitemList[i]);

      }
      else if (toolStripMenuItemHoster is ToolStripMenuItem)
      {
        // At the top level the items live in the returned list, not in a dropdown that is shown,
        // so the list itself is edited.
        int index = fullList.IndexOf(_ToolStripUserItemPlaceholder);

        fullList.RemoveAt(index);
        fullList.InsertRange(index, syitemList);
      }
      else
      {
        //should not come here
      }
    }

    #region Private methods

    /// <summary>
    /// Recursive step: clears `baseItem`'s dropdown, then fills it from `menuElement`'s children in
    /// order. Returns `baseItem`, or null when `baseItem` is null, which happens when a matched
    /// pool item is not a `ToolStripMenuItem`, so that branch gets no children.
    /// </summary>
    private ToolStripMenuItem BuildContextMenu(ToolStripMenuItem baseItem, MenuStructureElement menuElement)
    {
      if (baseItem == null)
        return baseItem;

      // Pool items keep their dropdowns between builds, so clearing first stops a rebuild from
      // doubling submenu entries.
      baseItem.DropDownItems.Clear();

      foreach (MenuStructureElement childElement in menuElement.Children)
      {
        try
        {
          var elementName = childElement.InternalName;

          if (string.IsNullOrEmpty(elementName))
            continue;

          // Each filter returns false to skip the element; the separator filter also adds the
          // separator itself.
          if (!ProceedWithElementElevate(elementName))
            continue;

          if (!ProceedWithElementSeparator(elementName, baseItem))
            continue;

          // Only the first pool item with a matching name is used (see the `break` below); names
          // with no match add nothing.
          foreach (ToolStripItem item in ToolStripItemsComplete)
          {
            if (string.Compare(item.Name, elementName, true) != 0)
              continue;

            // Adding returns the index, and the item is read back from the collection and cast,
            // giving null for non-menu items.
            int index = baseItem.DropDownItems.Add(item);
            var newMenuItem = baseItem.DropDownItems[index] as ToolStripMenuItem;

            //Manage specials items

            if (childElement.AllowSearch)
              ItemListForSearch.Add(newMenuItem);

            // Separator and elevate never reach this switch with a match to record; only these
            // names set flags.
            switch (elementName)
            {
              case ElementUserItemPlaceholder: _ToolStripUserItemPlaceholder = newMenuItem; break;
              case ElementActionModifier: MenuStructureManager._IsActionModifierAdded = true; break;
              case ElementSearch: MenuStructureManager._IsSearchDropDownAdded = true; break;
              case ElementMyComputer: { this.ExistMyComputerElement = true; }; break;
              case ElementHostPrograms: { this.ExistHostProgramsElement = true; }; break;
              case ElementAddSPS: { this.ExistAddSPS = true; }; break;
            }

            // Recursing even for leaf elements clears the item's old dropdown entries.
            newMenuItem = BuildContextMenu(newMenuItem, childElement);

            // Stops the pool scan after the first match.
            break;
          }






        }
        catch
        {
        }



      }







      return baseItem;
    }

    /// <summary>
    /// Each separator comes new from the delegate, so a layout can hold several.
    /// </summary>
    private bool ProceedWithElementSeparator(string elementName, ToolStripMenuItem baseItem)
    {
      if (elementName != ElementSeparator)
        return true;

      baseItem.DropDownItems.Add(this.CreateSeparator());

      return false;
    }

    /// <summary>
    /// Shows the elevate entry only when the process is not already elevated, and never on Windows
    /// 95 or 98 family systems.
    /// </summary>
    private bool ProceedWithElementElevate(string elementName)
    {
      if (elementName != ElementElevate)
        return true;

      switch (Libraries.Windows.WindowsVersionChecker.GetHostOperatingSystem())
      {
        case Libraries.Windows.WinOperatingSystemFamily.w95:
        case Libraries.Windows.WinOperatingSystemFamily.w98:
          return false;
      }

      if (!Libraries.Helpers.UacHelper.IsSyMenuElevated)
        return true;

      return false;
    }

    /// <summary>
    /// Every name in `_CompleteList` has a case in `BuildStructureElementByName`, so the result
    /// holds no nulls.
    /// </summary>
    public static List<MenuStructureElement> GetAllPossibleElement()
    {
      List<MenuStructureElement> m = new List<MenuStructureElement>();

      foreach (var element in _CompleteList)
        m.Add(BuildStructureElementByName(element));

      return m;
    }

    /// <summary>
    /// Returns an empty string for unknown names. Ampersands are removed so mnemonic markers do not
    /// show as characters, e.g. "E&amp;xit" becomes "Exit".
    /// </summary>
    public static string GetElementTranslateTextByInternalName(string internalName)
    {
      string result = string.Empty;

      switch (internalName)
      {
        case ElementTitle: result = "SyMenu title"; break;
        case ElementActionModifier: result = Libraries.Helpers.LangHelper.FormTaskBar_menuActionModifier; break;
        case ElementSeparator: result = Libraries.Helpers.LangHelper.SyMenu_SySeparator_defaultName; break;
        case ElementSearch: result = Libraries.Helpers.LangHelper.FormTaskBar_menuStart; break;
        case ElementMyComputer: result = Libraries.Helpers.LangHelper.FormTaskBar_mycomputerItems; break;
        case ElementHostPrograms: result = Libraries.Helpers.LangHelper.FormTaskBar_hostPcItems; break;
        case ElementTools: result = Libraries.Helpers.LangHelper.FormTaskBar_menuTools; break;
        case ElementOptions: result = Libraries.Helpers.LangHelper.FormConfiguration_optionsToolStripMenuItem; break;
        case ElementUserItemPlaceholder: result = Libraries.Helpers.LangHelper.FormTaskBar_menuPlaceholder; break;
        case ElementPlugin: result = Libraries.Helpers.LangHelper.PluginHelper_Plugin; break;
        case ElementExit: result = Libraries.Helpers.LangHelper.FormTaskBar_menuExit; break;
        case ElementConfiguration: result = Libraries.Helpers.LangHelper.FormTaskBar_menuConfiguration; break;
        case ElementAddSPS: result = Libraries.Helpers.LangHelper.FormTaskBar_menuSPS; break;
        case ElementExtensionManager: result = Services.ExtensionManagerService.GetLabelSwitcher; break;
        case ElementAutoexecOnStart: result = Libraries.Helpers.LangHelper.FormTaskBar_menuAutoexecOnStart; break;
        case ElementCheckUpdate: result = Libraries.Helpers.LangHelper.FormTaskBar_menuUpdate; break;
        case ElementElevate: result = Libraries.Helpers.LangHelper.FormTaskBar_menuElevation; break;
        case ElementReload: result = Libraries.Helpers.LangHelper.FormTaskBar_menuReload; break;
        case ElementAbout: result = Libraries.Helpers.LangHelper.FormConfiguration_aboutSyMenuToolStripMenuItem; break;
        case ElementRecent: result = Libraries.Helpers.LangHelper.FormTaskBar_menuRecentFiles; break;
        case ElementMostExecuted: result = Libraries.Helpers.LangHelper.FormTaskBar_menuMostExecutedFile; break;
      }

      return result.Replace("&", string.Empty);
    }

    /// <summary>
    /// Unknown names get the spacer icon, the same icon as the title element.
    /// </summary>
    public static System.Drawing.Icon GetElementIconByInternalName(string internalName)
    {
      switch (internalName)
      {
        case ElementTitle: return Libraries.Services.AppIconService.Instance.Spacer;
        case ElementActionModifier: return Libraries.Services.AppIconService.Instance.Run;
        case ElementSeparator: return Libraries.Services.AppIconService.Instance.Separator;
        case ElementSearch: return Libraries.Services.AppIconService.Instance.Search;
        case ElementMyComputer: return Libraries.Services.AppIconService.Instance.Start;
        case ElementHostPrograms: return Libraries.Services.AppIconService.Instance.Programs;
        case ElementTools: return Libraries.Services.AppIconService.Instance.Tools;
        case ElementOptions: return Libraries.Services.AppIconService.Instance.Options;
        case ElementUserItemPlaceholder: return Libraries.Services.AppIconService.Instance.Programs;
        case ElementPlugin: return Libraries.Services.AppIconService.Instance.Plugin;
        case ElementExit: return Libraries.Services.AppIconService.Instance.Exit;
        case ElementConfiguration: return Libraries.Services.AppIconService.Instance.Configuration;
        case ElementAddSPS: return Libraries.Services.AppIconService.Instance.AppSPS;
        case ElementExtensionManager: return Libraries.Services.AppIconService.Instance.ExtMan;
        case ElementAutoexecOnStart: return Libraries.Services.AppIconService.Instance.Autoexec;
        case ElementCheckUpdate: return Libraries.Services.AppIconService.Instance.CheckUpdate;
        case ElementElevate: return Libraries.Services.AppIconService.Instance.Uac;
        case ElementReload: return Libraries.Services.AppIconService.Instance.Reload;
        case ElementAbout: return Libraries.Services.AppIconService.Instance.DriveOff;
        case ElementRecent: return Libraries.Services.AppIconService.Instance.Recent;
        case ElementMostExecuted: return Libraries.Services.AppIconService.Instance.Multi;
        default: return Libraries.Services.AppIconService.Instance.Spacer;
      }
    }

    /// <summary>
    /// Flags are (mandatory, allows children, allows search). Only title, myComputer and tools may
    /// hold children, and unknown names return null so parsers skip them.
    /// </summary>
    private static MenuStructureElement BuildStructureElementByName(string elementName)
    {
      switch (elementName)
      {
        case ElementTitle: return new MenuStructureElement(elementName, true, true, false);
        case ElementUserItemPlaceholder: return new MenuStructureElement(elementName, true, false, false);
        case ElementExit:
        case ElementConfiguration: return new MenuStructureElement(elementName, true, false, true);

        case ElementActionModifier:
        case ElementSearch:
        case ElementPlugin:
        case ElementRecent:
        case ElementMostExecuted:
        case ElementSeparator: return new MenuStructureElement(elementName, false, false, false);

        case ElementOptions:
        case ElementReload:
        case ElementAddSPS:
        case ElementExtensionManager:
        case ElementAutoexecOnStart:
        case ElementCheckUpdate:
        case ElementElevate:
        case ElementAbout:
        case ElementHostPrograms: return new MenuStructureElement(elementName, false, false, true);

        case ElementMyComputer:
        case ElementTools: return new MenuStructureElement(elementName, false, true, false);
        default: return null;
      }
    }

    /// <summary>
    /// Maps the enum to one of the built-in XML templates and parses it like any other layout.
    /// </summary>
    public static MenuStructureElement GetPredefinedMenuStructure(EnumMenuStructure menuStructure)
    {
      System.Xml.Linq.XElement x = null;

      switch (menuStructure)
      {
        case EnumMenuStructure.Base: { x = GetMenuBase(); }; break;
        case EnumMenuStructure.Advanced: { x = GetMenuAdvanced(); }; break;
        case EnumMenuStructure.Custom: { x = GetMenuCustom(); }; break;
      }

      return GetMenuStructureFromXElement(x);
    }

    /// <summary>
    /// The root has an empty name and accepts children; the XML root's own tag name is never
    /// checked.
    /// </summary>
    public static MenuStructureElement GetMenuStructureFromXElement(System.Xml.Linq.XElement x)
    {
      MenuStructureElement root = new MenuStructureElement(string.Empty, true, true, true);

      MenuStructureGetRecurringElementFromXml(x, root);

      return root;
    }

    /// <summary>
    /// An unknown tag is skipped along with its whole subtree, and children under an element that
    /// does not allow them are dropped. Example: `&lt;exit&gt;&lt;about/&gt;&lt;/exit&gt;` keeps
    /// exit and loses about.
    /// </summary>
    private static void MenuStructureGetRecurringElementFromXml(System.Xml.Linq.XElement x, MenuStructureElement element)
    {
      IEnumerable<System.Xml.Linq.XElement> children = x.Elements();

      foreach (System.Xml.Linq.XElement childElement in children)
      {
        MenuStructureElement m = BuildStructureElementByName(childElement.Name.LocalName);

        if (m == null)
          continue;

        element.Children.Add(m);

        if (m.AllowsChildren)
          MenuStructureGetRecurringElementFromXml(childElement, m);
      }
    }

    /// <summary>
    /// Base template: a flat menu with host programs nested under the computer entry.
    /// </summary>
    private static System.Xml.Linq.XElement GetMenuBase()
    {
      string strMenuStructure = @"
			<menuStructure>
				<title />
				<separator />
				<search />
				<myComputer>
					<hostPrograms />
				</myComputer>
				<addSps />				
				<configuration />
				<separator />
				<placeholder />
				<exit />
			</menuStructure>
			";

      return ConvertStringToXElement(strMenuStructure);
    }

    /// <summary>
    /// Custom template: nearly everything is nested under the title entry, which is allowed because
    /// title accepts children.
    /// </summary>
    private static System.Xml.Linq.XElement GetMenuCustom()
    {
      string strMenuStructure = @"
			<menuStructure>				
				<title>
					<myComputer>
						<recent/>
						<mostExecuted/>
						<hostPrograms />
					</myComputer>
					<plugin />
					<tools>
						<configuration />
						<options />
						<addSps />
						<extManager />
						<autoexecStart />
						<update />
						<elevate />
						<reload />
						<about />
					</tools>
					<search />	
				</title>
				<separator />
				<placeholder />
				<separator />
				<exit />
			</menuStructure>
			";

      return ConvertStringToXElement(strMenuStructure);
    }

    /// <summary>
    /// Advanced template: Base plus recent and most-executed lists and a tools submenu.
    /// </summary>
    private static System.Xml.Linq.XElement GetMenuAdvanced()
    {
      string strMenuStructure = @"
			<menuStructure>
				<title />
				<separator />
				<search />
				<myComputer>
					<recent/>
					<mostExecuted/>
					<hostPrograms />
				</myComputer>
				<addSps />				
				<tools>
						<configuration />
						<options />
						<plugin />
						<extManager />
						<autoexecStart />
						<update />
						<elevate />
						<reload />
						<about />
				</tools>
				<separator />
				<placeholder />
				<separator />
				<exit />
			</menuStructure>
			";

      return ConvertStringToXElement(strMenuStructure);
    }

    /// <summary>
    /// Returns the root element, or null for empty input or any parse failure.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    private static System.Xml.Linq.XElement ConvertStringToXElement(string element)
    {
      try
      {
        if (string.IsNullOrEmpty(element))
          return null;


        //remove spaces caused by xml intendation...
        element = element.Replace(" ", "").Replace(Environment.NewLine, "").Replace("\t", "");

        // Removing every space, tab and newline is harmless for these tag-only layouts, but it
        // would also strip spaces inside any attribute value or text.
        System.Xml.Linq.XDocument doc = System.Xml.Linq.XDocument.Parse(element);

        return doc.Root;
      }
      catch
      {
        // Callers treat null as "no layout", which `RefreshStructureFromConfiguration` turns into
        // a template fallback.
        return null;
      }
    }

    /// <summary>
    /// Writes the same element-per-child nesting as `MenuStructureElement.GetXml` uses.
    /// </summary>
    private static void MenuStructureCreateRecurringElementToXml(System.Xml.Linq.XElement x, MenuStructureElement element)
    {
      if (x == null || element == null)
        return;

      foreach (MenuStructureElement childElement in element.Children)
      {
        System.Xml.Linq.XElement xChild = new System.Xml.Linq.XElement(childElement.InternalName);

        x.Add(xChild);
        MenuStructureCreateRecurringElementToXml(xChild, childElement);
      }
    }

    #endregion

    #region IDisposable Support
    private bool disposedValue = false; // To detect redundant calls

    /// <summary>
    /// Only drops references; the pool items and the built menu belong to the caller and are not
    /// disposed here. Later calls do nothing once `disposedValue` is set.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!disposedValue)
      {
        if (disposing)
        {
        }

        ToolStripItemsComplete = null;
        RootMenuStructureElement = null;
        CreateSeparator = null;
        _ToolStripUserItemPlaceholder = null;
        ItemListForSearch = null;

        disposedValue = true;
      }
    }

    /// <summary>
    /// Always passes true; there is no finalizer to call the false path.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
    }

    #endregion



  }

  /// <summary>
  /// `OpenMenu` is settable so handlers can change whether the menu opens.
  /// </summary>
  public class ExtendedMenuOpenEventArgs : EventArgs
  {
    public bool OpenMenu { get; set; }

    public ExtendedMenuOpenEventArgs(bool openMenu) { OpenMenu = openMenu; }

  }

  /// <summary>
  /// Wraps a recognized gesture; handlers set `Handled` to signal they processed it.
  /// </summary>
  public class MouseGestureEventArgs : EventArgs
  {
    private MouseGesture gesture;

    public bool Handled { get; set; }

    public MouseGestureEventArgs(MouseGesture mouseGesture)
    {
      this.gesture = mouseGesture;
    }

    public MouseGesture Gesture
    {
      get { return gesture; }
    }
  }

  /// <summary>
  /// Carries no mouse data, only the `Handled` flag for handlers to set.
  /// </summary>
  public class MouseHookedEventArgs : EventArgs
  {
    public bool Handled { get; set; }
  }

  /// <summary>
  /// Both values are fixed at construction; handlers can read but not change them.
  /// </summary>
  public class ShortcutKeysPressedEventArgs : EventArgs
  {
    public EnumShortcutType ShortcutType { get; private set; }

    public string ShortcutString { get; private set; }

    public ShortcutKeysPressedEventArgs(EnumShortcutType shortcutTypePressed, string shortcutStringPressed)
    {
      ShortcutType = shortcutTypePressed;
      ShortcutString = shortcutStringPressed;
    }
  }

  /// <summary>
  /// Records which shortcut type led to the menu being shown.
  /// </summary>
  public class ShowMenuEventArgs : EventArgs
  {
    public EnumShortcutType HotKeyPressed { get; set; }

    public ShowMenuEventArgs(EnumShortcutType enumShortcut) { HotKeyPressed = enumShortcut; }
  }
}

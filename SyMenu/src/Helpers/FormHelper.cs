/*
 * Builds the tool strip menu items and labels that make up the program's menus, from catalog
 * entities (SyBaseEntity), file-system entries (WinBaseEntity) or plain text with an icon. Every
 * marquee builder applies the custom menu-item font from FontHelper, wires the click,
 * extended-menu and drop-down closing handlers it is given, and marks whether the item offers an
 * extended menu. The Large variants reuse the single-item builders and add a label under the item.
 * Tooltip content follows ConfigurationHelper settings as they stand when the item is built. The
 * class also records one thread id and finds open forms by type.
 */
using SyMenu.Controls;
using SyMenu.Entities;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SyMenu.Helpers
{
	public static class FormHelper
	{
		/// <summary>
		/// Holds the ManagedThreadId recorded by TrackCurrentThread; it stays 0 until that method
		/// runs, so IsTrackedThread depends on it having been called first from the thread to be
		/// recognised.
		/// </summary>
		private static int _TrackedThreadId;

		/// <summary>
		/// Font family of the credits. No font file ships with the program, so the installed fonts
		/// serve and the first family is used.
		/// </summary>
		public static System.Drawing.Text.FontCollection SyFontCredits { get; } = new System.Drawing.Text.InstalledFontCollection();

		public static void TrackCurrentThread()
		{
			_TrackedThreadId = Thread.CurrentThread.ManagedThreadId;
		}

		public static Boolean IsTrackedThread => Thread.CurrentThread.ManagedThreadId == _TrackedThreadId;

		/// <summary>
		/// Returns the first open form whose runtime type equals formToOpen exactly, so a subclass
		/// of that type does not match; returns null when none is open.
		/// </summary>
		public static Form GetOpenedForm(Type formToOpen)
		{
			foreach (Form o in Application.OpenForms)
			{
				if (o.GetType() == formToOpen)
				{
					return o;
				}
			}
			return null;
		}

		/// <summary>
		/// A null icon gives an item without an image, and an empty name leaves the item's default
		/// Name; the font is always the regular menu-item font, whatever the text.
		/// </summary>
		public static SyToolStripMenuItemMarquee CreateToolStripMenuItemNative(String toolStripName, String menuItemText, System.Drawing.Icon menuItemIcon = null, System.EventHandler menuItemEventHandler = null, AppDelegateGraphicalObjects.ClickForExtendedMenu avoidClickOnItem = null, ToolStripDropDownClosingEventHandler menuItemClosingEventHandler = null)
		{
			SyToolStripMenuItemMarquee syToolStripMenu = new SyToolStripMenuItemMarquee(menuItemText, menuItemIcon == null ? null : menuItemIcon.ToBitmapSafe());

			if(!String.IsNullOrEmpty(toolStripName))
			{
				syToolStripMenu.Name = toolStripName;
			}

			if (menuItemEventHandler != null)
			{
				// Removing before adding keeps a handler from running twice if the same delegate
				// is passed again for this item.
				syToolStripMenu.Click -= menuItemEventHandler;
				syToolStripMenu.Click += menuItemEventHandler;
			}
			if (avoidClickOnItem != null)
			{
				syToolStripMenu.OpenExtendedMenu -= avoidClickOnItem; // remove the method if is already added by mistake.
				syToolStripMenu.OpenExtendedMenu += avoidClickOnItem;
			}
			if (menuItemClosingEventHandler != null)
			{
				syToolStripMenu.DropDown.Closing -= menuItemClosingEventHandler;
				syToolStripMenu.DropDown.Closing += menuItemClosingEventHandler;
			}

			syToolStripMenu.Font = FontHelper.GetSyMenuCustomFont(SyMenu.Libraries.Entities.EnumFontGraphicalObjects.MenuItem, SyMenu.Libraries.Entities.EnumFontAttributes.Regular);

			return syToolStripMenu;
		}

		/// <summary>
		/// Without preLoadIcon the item starts with the shared default bitmap, which avoids loading
		/// each entity's icon while the menu is built; NeedsIcon is set in both cases. Handlers are
		/// added without a prior removal because the item is new.
		/// </summary>
		public static SyToolStripMenuItemMarquee CreateToolStripMenuItem(SyBaseEntity bi, Boolean preLoadIcon, System.EventHandler menuItemEventHandler, AppDelegateGraphicalObjects.ClickForExtendedMenu menuExtendEventHandler, ToolStripDropDownClosingEventHandler menuItemClosingEventHandler)
		{
			System.Drawing.Image image = preLoadIcon ? bi.GetIconItem().IconObject.ToBitmapSafe() : AppIconService.Instance.DefaultBitmap;
			SyToolStripMenuItemMarquee syToolStripMenu = new SyToolStripMenuItemMarquee(bi.Name, image, bi);
			syToolStripMenu.NeedsIcon = true;
			if (menuItemEventHandler != null)
			{
				syToolStripMenu.Click += menuItemEventHandler;
			}
			if (menuExtendEventHandler != null)
			{
				syToolStripMenu.OpenExtendedMenu += menuExtendEventHandler;
			}
			if (menuItemClosingEventHandler != null)
			{
				syToolStripMenu.DropDown.Closing += menuItemClosingEventHandler;
			}

			syToolStripMenu.Font = FontHelper.GetSyMenuCustomFont(SyMenu.Libraries.Entities.EnumFontGraphicalObjects.MenuItem, bi.IsBold ? SyMenu.Libraries.Entities.EnumFontAttributes.Bold : SyMenu.Libraries.Entities.EnumFontAttributes.Regular);

			// Program commands, base commands, links, documents and folders flagged IsLink get an
			// extended menu; every other entity does not.
			Boolean isExtensible = false;

			if (!isExtensible)
			{
				isExtensible = bi is SyProgramCmd || bi is SyBaseCmd || bi is SyLink || bi is SyDocument;
			}

			if (!isExtensible)
			{
				isExtensible = bi is SyFolder && (bi as SyFolder).IsLink;
			}

			syToolStripMenu.IsExtensible = isExtensible;

			// Each enabled EnumTooltipItem flag adds one entry only when its value is non-empty.
			// presenter is empty before the first entry and a newline afterwards, so entries after
			// the first are preceded by two newlines, e.g. shortcut and description give
			// "Shortcut: x", a blank line, then "Description: y".
			if(ConfigurationHelper.TooltipOnItemsEnabled)
			{
				String tooltip = String.Empty;

				String presenter = String.Empty;

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Shortcut) == EnumTooltipItem.Shortcut)
				{
					if (bi is SyProgramCmd)
					{
						String shortcut = (bi as SyProgramCmd).Shortcut;
						if (!String.IsNullOrEmpty(shortcut))
						{
							tooltip += presenter + presenter + LangHelper.SyMenu_Shortcut + ": " + shortcut;
							presenter = Environment.NewLine;
						}
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Description) == EnumTooltipItem.Description)
				{
					if (!String.IsNullOrEmpty(bi.Description))
					{
						tooltip += presenter + presenter + LangHelper.SyMenu_Description + ": " + bi.Description;
						presenter = Environment.NewLine;
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Version) == EnumTooltipItem.Version)
				{
					if (bi is SyProgramCmd)
					{
						String version = (bi as SyProgramCmd).Version;
						if (!String.IsNullOrEmpty(version))
						{
							tooltip += presenter + presenter + LangHelper.FormConfiguration_lblVersion + ": " + version;
							presenter = Environment.NewLine;
						}
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.ExecutionCounter) == EnumTooltipItem.ExecutionCounter)
				{
					// The count is turned into text, so a count of zero shows as "0" and is left
					// out of the tooltip.
					String iterationSuiteCounter = SyItemExecutionCounterService.GetExecutionIteration(bi.Guid).ToString();
					if (!String.IsNullOrEmpty(iterationSuiteCounter) && iterationSuiteCounter != "0")
					{
						tooltip += presenter + presenter + iterationSuiteCounter + " " + LangHelper.FormConfiguration_lblRun;
						presenter = Environment.NewLine;
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Url) == EnumTooltipItem.Url)
				{
					if (bi is ISyUrl)
					{
						String url = (bi as ISyUrl).Url;
						if (!String.IsNullOrEmpty(url))
						{
							tooltip += presenter + presenter + LangHelper.SyMenu_Url + ": " + url;
							presenter = Environment.NewLine;
						}
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.Path) == EnumTooltipItem.Path)
				{
					// Windows commands are skipped here because their PathReal is shown under the
					// Command label in the next block instead.
					if (bi is SyBasePathEntity && !(bi is SyWinCmd))
					{
						String path = (bi as SyBasePathEntity).PathReal;
						if (!String.IsNullOrEmpty(path))
						{
							tooltip += presenter + presenter + LangHelper.SyMenu_Path + ": " + path;
							presenter = Environment.NewLine;
						}
					}
				}

				if ((ConfigurationHelper.TooltipOnItemsEnum & EnumTooltipItem.WindowsCommand) == EnumTooltipItem.WindowsCommand)
				{
					if (bi is SyWinCmd)
					{
						String command = (bi as SyWinCmd).PathReal;
						if (!String.IsNullOrEmpty(command))
						{
							tooltip += presenter + presenter + LangHelper.SyMenu_Command + ": " + command;
							presenter = Environment.NewLine;
						}
					}
				}

				syToolStripMenu.ToolTipText = tooltip;
			}

			return syToolStripMenu;

		}

		/// <summary>
		/// The list holds the menu item first and its label second, the label text coming from
		/// labelPath.
		/// </summary>
		public static List<ToolStripItem> CreateToolStripMenuItemLarge(SyBaseEntity be, Boolean preLoadIcon, String labelPath, System.EventHandler menuItemEventHandler, AppDelegateGraphicalObjects.ClickForExtendedMenu menuExtendEventHandler, ToolStripDropDownClosingEventHandler menuItemClosingEventHandler)
		{

			SyToolStripMenuItemMarquee syToolStripMenu = FormHelper.CreateToolStripMenuItem(be, preLoadIcon, menuItemEventHandler, menuExtendEventHandler, menuItemClosingEventHandler);

			SyToolStripLabel syToolStripLabel = syToolStripMenu.AddLabel(labelPath);

			return new List<ToolStripItem>() { syToolStripMenu , syToolStripLabel};
		}

		
		/// <summary>
		/// File-system entries get no marquee Name or Guid lookup; the entity itself is stored in
		/// Tag so event handlers can read it back.
		/// </summary>
		public static SyToolStripMenuItemMarquee CreateToolStripMenuItem(WinBaseEntity wb, System.EventHandler menuItemEventHandler, AppDelegateGraphicalObjects.ClickForExtendedMenu menuExtendEventHandler, ToolStripDropDownClosingEventHandler menuItemClosingEventHandler)
		{
			SyToolStripMenuItemMarquee syToolStripMenu = new SyToolStripMenuItemMarquee(wb.Name);
			
			try
			{
				if (wb.IconElement != null)
				{
					syToolStripMenu.Image = wb.IconElement.ToBitmapSafe();
				}
			}
			catch
			{
				// If converting the entry's icon throws, the generic program icon is used; a null
				// IconElement leaves the item without an image.
				syToolStripMenu.Image = AppIconService.Instance.Program.ToBitmap();
			}

			if (menuItemEventHandler != null)
			{
				syToolStripMenu.Click -= menuItemEventHandler; // remove the method if is already added by mistake.
				syToolStripMenu.Click += menuItemEventHandler;
			}
			if (menuExtendEventHandler != null)
			{
				syToolStripMenu.OpenExtendedMenu -= menuExtendEventHandler; // remove the method if is already added by mistake.
				syToolStripMenu.OpenExtendedMenu += menuExtendEventHandler;
			}
			if (menuItemClosingEventHandler != null)
			{
				syToolStripMenu.DropDown.Closing -= menuItemClosingEventHandler; // remove the method if is already added by mistake.
				syToolStripMenu.DropDown.Closing += menuItemClosingEventHandler;
			}

			syToolStripMenu.Font = FontHelper.GetSyMenuCustomFont(SyMenu.Libraries.Entities.EnumFontGraphicalObjects.MenuItem, SyMenu.Libraries.Entities.EnumFontAttributes.Regular);
			// Files offer the extended menu and folders do not.
			syToolStripMenu.IsExtensible = !wb.IsFolder;

			if(ConfigurationHelper.TooltipOnItemsEnabled)
			{
				syToolStripMenu.ToolTipText = wb.Path;
				// A sibling file named after the entry plus ".tooltip" replaces the default path
				// tooltip with its UTF-8 text; if reading it fails the path stays as the tooltip.
				if (File.Exists(wb.Path + ".tooltip"))
				{
					try
					{
						syToolStripMenu.ToolTipText = File.ReadAllText(wb.Path + ".tooltip", System.Text.Encoding.UTF8);
					}
					catch
					{

					}
				}
			}

			syToolStripMenu.Tag = wb;
			
			return syToolStripMenu;

		}

		public static List<ToolStripItem> CreateToolStripMenuItemLarge(WinBaseEntity wb, String labelPath, System.EventHandler menuItemEventHandler, AppDelegateGraphicalObjects.ClickForExtendedMenu menuExtendEventHandler, ToolStripDropDownClosingEventHandler menuItemClosingEventHandler)
		{

			SyToolStripMenuItemMarquee syToolStripMenu = FormHelper.CreateToolStripMenuItem(wb, menuItemEventHandler, menuExtendEventHandler, menuItemClosingEventHandler);

			SyToolStripLabel syToolStripLabel = syToolStripMenu.AddLabel(labelPath);

			return new List<ToolStripItem>() { syToolStripMenu, syToolStripLabel };
		}

		/// <summary>
		/// Builds a plain ToolStripMenuItem, not the marquee type, with the normal program font and
		/// no extended-menu or closing handlers.
		/// </summary>
		public static ToolStripMenuItem CreateToolStripMenuItemConfigurationForm(String menuItemName, System.Drawing.Icon menuItemIcon, System.EventHandler menuItemEventHandler)
		{
			ToolStripMenuItem syToolStripMenu = new ToolStripMenuItem(menuItemName, menuItemIcon.ToBitmapSafe());
			if (menuItemEventHandler != null) syToolStripMenu.Click += menuItemEventHandler;
			syToolStripMenu.Font = FontHelper.GetSyMenuNormalFont();
			return syToolStripMenu;
		}
		/// <summary>
		/// Labels created through this overload are disabled.
		/// </summary>
		public static SyToolStripLabel CreateLabel(String text)
		{
			return CreateLabel(text, false);
		}
		public static SyToolStripLabel CreateLabel(String text, Boolean enabled)
		{
			return new SyToolStripLabel(text, enabled);
		}
	}
}

/*
 * Finds programs that declare file extensions by walking the whole container tree from
 * SyRootService.Instance. It then filters them by extension or enabled flag, or renders them as
 * grouped text. GetAllExtensionManagerItem feeds the other methods, so each call rescans the tree.
 * Results come in depth-first order, with a container's own matching items listed before those of
 * its subcontainers.
 */
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;

using System;
using System.Collections.Generic;
using System.Linq;

namespace SyMenu.Libraries.Helpers
{
    public static class ExtensionManagerHelper
    {
        public static List<SyProgramCmd> GetSyProgramByExtension(string extension, bool activatedToo)
        {
            // The extension is lowercased before the lookup, so "ZIP" and "zip" search for the
            // same entry.
            extension = extension.ToLower();
            List<SyProgramCmd> listSource;
            // When activatedToo is true, only items with IsExtensionManagerEnabled set are
            // searched. When it is false, every item with extensions is searched.
            if (activatedToo)
                listSource = GetAllExtensionManagerEnableItem();
            else
                listSource = GetAllExtensionManagerItem();
            IEnumerable<SyProgramCmd> enumerable = listSource.Where(i => i.Extensions.Contains(extension));
            // No match yields null rather than an empty list, so callers must check for null.
            if (enumerable.Count() == 0)
                return null;
            return enumerable.ToList();
        }


        private static List<SyProgramCmd> GetAllExtensionManagerEnableItem()
        {
            return GetAllExtensionManagerItem().Where(i => i.IsExtensionManagerEnabled).ToList();
        }

        public static List<SyProgramCmd> GetAllExtensionManagerItem()
        {
            List<SyProgramCmd> listExtensionManagerItem = new List<SyProgramCmd>();
            // The delegate is declared as null first so that the lambda can call itself through
            // recDel.
            AppDelegate.RecursionSyContainerDelegateVoid recDel = null;
            recDel = (parent) =>
            {
                // Only SyProgramCmd items with at least one extension are collected. Every
                // ISyContainer child is then visited in turn.
                IEnumerable<SyProgramCmd> listExtensionManager = parent.ListItems.Where(i => (i is SyProgramCmd) && (i as SyProgramCmd).Extensions.Count > 0).Select(i => i as SyProgramCmd);
                listExtensionManagerItem.AddRange(listExtensionManager);

                IEnumerable<ISyContainer> listItemsAsContainers = parent.ListItems.Where(i => i is ISyContainer).Select(i => i as ISyContainer);
                foreach (ISyContainer container in listItemsAsContainers)
                    recDel(container);

            };

            recDel(SyRootService.Instance);
            return listExtensionManagerItem;
        }


        public static string GetExtensionManagerItemNamesAndStatus()
        {
            String extensions = String.Empty;

            var listExtensionManagerItem = GetAllExtensionManagerItem();
            bool lastStep = false;
            // An enabled section comes first and a not-enabled section second. Each gets its
            // header only when it has entries, and each entry is a line like "Name (zip, rar)".
            foreach (SyProgramCmd prog in listExtensionManagerItem.Where(i => i.IsExtensionManagerEnabled))
            {
                if (!lastStep)
                {
                    extensions += Helpers.LangHelper.ExtensionManager_Tooltip_Activated + Environment.NewLine;
                    lastStep = true;
                }
                extensions += String.Format("{0} ({1}){2}", prog.Name, String.Join(", ", prog.Extensions.ToArray()), Environment.NewLine);
            }
            // A blank line follows the enabled section only when it was non-empty.
            if (lastStep)
                extensions += Environment.NewLine;

            lastStep = false;
            foreach (SyProgramCmd prog in listExtensionManagerItem.Where(i => !i.IsExtensionManagerEnabled))
            {
                if (!lastStep)
                {
                    extensions += Helpers.LangHelper.ExtensionManager_Tooltip_NotActivated + Environment.NewLine;
                    lastStep = true;
                }
                extensions += String.Format("{0} ({1}){2}", prog.Name, String.Join(", ", prog.Extensions.ToArray()), Environment.NewLine);
            }
            // When no item exists in either section, the result is LangHelper.SyMenu_NoPrograms.
            if (extensions.Length == 0)
                extensions = LangHelper.SyMenu_NoPrograms;
            return extensions;
        }



    }
}

/*
 * Acts as the top-level container of menu entities, holding them in one ordered list. AddChild
 * clears an entity's deleted mark before inserting it. RemoveDeletedItem walks the container tree,
 * deleting icon files of removed entries and then dropping every item marked deleted. The sort
 * methods reorder the list in place using the shared comparison helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities
{
    public class SyRootItem : ISyContainer
    {
        #region Branch : SyRootItem
        /// <summary>
        /// Unlike the entity classes, this name is fixed and not overridable.
        /// </summary>
        public readonly string className = "SyRoot";
        public string ClassDescription = LangHelper.SyMenu_SyRootItem_classNameDescription;
        /// <summary>
        /// ListItems returns this same list, so callers that add to it directly skip the Undelete
        /// done by AddChild.
        /// </summary>
        private List<SyBaseEntity> _ListItems = new List<SyBaseEntity>(25);
        public List<SyBaseEntity> ListItems
        {
            get { return _ListItems; }
        }

        public bool HasChild
        {
            get { return _ListItems.Count > 0; }
        }

        /// <summary>
        /// The delegate variable is declared null first so the lambda can call itself for nested
        /// containers.
        /// </summary>
        public void RemoveDeletedItem()
        {
            SyMenu.Libraries.Entities.AppDelegate.RecursionSyContainerDelegateVoid recTree = null;
            recTree = (ISyContainer item) =>
            {
                // recupere tous les items supprimés
                var tobeDel = item.ListItems.FindAll(currItem => currItem.IsDeleted);
                var dontDel = item.ListItems.FindAll(currItem => !currItem.IsDeleted);

                foreach (var itemDelete in tobeDel)
                {
                    // Only siblings in the same container are checked, by substring. A surviving
                    // item whose PathIcon is "icons\app.ico" keeps the icon of a deleted item
                    // whose PathIcon is "app.ico".
                    var exitst = dontDel.Exists(currItem => currItem.PathIcon.Contains(itemDelete.PathIcon));
                    if (!exitst)
                    {
                        // si non trouvé, le supprimer
                        itemDelete.DeleteIconFile();
                    }
                }

                // retire les items supprimés
                item.ListItems.RemoveAll(currItem => currItem.IsDeleted);

                // check childs
                foreach (var children in item.ListItems)
                {
                    // Recursion happens after removal, so the children of a deleted container are
                    // never visited and their icon files are left in place.
                    if (children is ISyContainer)
                    {
                        recTree(children as ISyContainer);
                    }
                }
            };

            // Starts the walk at the root itself.
            recTree(this);
        }

        public void RemoveChild(SyBaseEntity entityToRemove)
        {
            // Removes only the first matching entry and does not change its deleted mark.
            _ListItems.Remove(entityToRemove);
        }

        public void AddChild(SyBaseEntity entityToAdd)
        {
            // Clears the deleted mark so the next RemoveDeletedItem does not purge the entity that
            // was just added.
            entityToAdd.Undelete();
            _ListItems.Add(entityToAdd);
        }

        public void AddChild(SyBaseEntity entityToAdd, int position)
        {
            entityToAdd.Undelete();
            // Throws ArgumentOutOfRangeException when position is below zero or above Count, after
            // Undelete has already run.
            _ListItems.Insert(position, entityToAdd);
        }

        public void SortItemDesc()
        {
            _ListItems.Sort(SyItemHelper.SortSyItemsDesc);
        }
    
        public void SortItemAsc()
        {
            _ListItems.Sort(SyItemHelper.SortSyItemsAsc);
        }
        #endregion
    }
}

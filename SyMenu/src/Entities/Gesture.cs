/*
 * Keeps a fixed table of twelve gesture keys, each of which can be linked to one program item by
 * its Guid and Name. GestureList rebuilds the table with Reset, relinks saved gestures from the
 * items in LoadFromSyItems, and lets callers look up, link or unlink a key; LinkSyItem moves a
 * program off any key it held before.
 */
using System.Collections.Generic;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Services;

namespace SyMenu.Entities
{

    // - - - - - - - Gesture - - - - - - - - / - - - - - - - - - - - -

    public class Gesture
    {
        public Gesture(string key)
        {
            Key = key;
            Guid = string.Empty;
            Name = string.Empty;
        }

        public string Key { get; private set; }

        public string Guid { get; private set; }

        public string Name { get; private set; }

        public void ResetGuid()
        {
            Guid = string.Empty;
            Name = string.Empty;
        }

        public void SetGuid(string guid, string name)
        {
            Guid = guid;
            Name = name;
        }
    }

    // - - - - - - - GestureList - - - - - - - - / - - - - - - - - - - -

    public static class GestureList
    {
        /// <summary>
        /// Runs Reset before first use, so _GestureList is never null.
        /// </summary>
        static GestureList()
        {
            Reset();
        }

        private static List<Gesture> _GestureList;

        public static List<Gesture> GetList()
        {
            return _GestureList;
        }

        public static void Reset()
        {
            // Replaces the list object, so a list obtained earlier from GetList keeps the old
            // entries and links.
            _GestureList = new List<Gesture>(25);

            List<string> KeyList_ = new List<string>()
                {
                    "D", "U", "R", "L",
                    "DR", "RU", "UL","LD",
                    "DL", "LU","UR", "RD"
                };

            foreach (string KeyLabel in KeyList_)
            {
                _GestureList.Add(new Gesture(KeyLabel));
            }
        }

        /// <summary>
        /// Rebuilds the keys and links each program's saved gesture; a gesture that is not a key
        /// stays unlinked.
        /// </summary>
        public static void LoadFromSyItems()
        {
            // Starting from a fresh table drops links to programs that no longer carry a gesture.
            Reset();

            foreach (SyBaseEntity item in SyItemsService.GetFlatSyItemList(false, true, true, true, false))
            {
                if (item is SyProgramCmd program && !string.IsNullOrEmpty(program.Gesture) && _GestureList.Exists(g => g.Key == program.Gesture))
                {
                    LinkSyItem(program.Guid, program.Name, program.Gesture);
                }
            }
        }

        public static string GetSyItemFromGestureKey(string gestureKey)
        {
            var gesture = _GestureList.Find(currGesture => currGesture.Key == gestureKey);
            return gesture.Guid;
        }

        /// <summary>
        /// An unknown key is ignored.
        /// </summary>
        public static void UnlinkGesture(string gestureKey)
        {
            var gestureItem = _GestureList.Find(currItem => currItem.Key == gestureKey);

            if (gestureItem != null)
            {
                gestureItem.ResetGuid();
            }
        }

        public static void LinkSyItem(string guid, string name, string gestureKey)
        {
            // A program keeps one gesture: if it is linked to another key, that key is cleared
            // first. Example: a program on "D" relinked to "RU" leaves "D" empty and sets "RU";
            // relinking it to "D" just rewrites the name. Any program already on the target key is
            // replaced.
            var gestureItem = _GestureList.Find(currItem => currItem.Guid == guid);

            if (gestureItem != null && gestureItem.Key != gestureKey)
            {
                gestureItem.ResetGuid();
            }

            gestureItem = _GestureList.Find(currItem => currItem.Key == gestureKey);
            gestureItem.SetGuid(guid, name);
        }
    }
}

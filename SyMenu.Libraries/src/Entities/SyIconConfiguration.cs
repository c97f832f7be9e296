/*
 * Describes an icon by name and file path, together with the file extensions it stands for, and
 * keeps a list of such entries. Two entries are equal when their names match, ignoring case. The
 * list's AddIcon takes each added extension away from another entry that holds it, replaces an
 * entry of the same name in place, and asks AppIconService to load the icon. Lookups by extension
 * or by name also go through that service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

namespace SyMenu.Libraries.Entities
{
    public class SyIconConfiguration
    {
        public string Name { get; set; }
        public string FullPath { get; set; }
        public List<string> Extension { get; set; }

        /// <summary>
        /// Joins the lowercased extensions with commas, so ["ZIP","rar"] gives "zip,rar"; an empty
        /// list gives an empty string.
        /// </summary>
        public string GetCommaSeparatedStringFromExtensionList()
        {
            StringBuilder sb = new StringBuilder(100);
            string separatore = string.Empty;
            foreach (string x in this.Extension)
            {
                sb.Append(separatore);
                sb.Append(x.ToLower());
                separatore = ",";
            }
            return sb.ToString();
        }

        /// <summary>
        /// Null gives an empty list; "Zip,,RAR" gives ["zip","rar"] because empty pieces are
        /// dropped, but spaces around a piece are kept.
        /// </summary>
        private List<string> GetExtensionListFromCommaSeparatedString(string listExtension)
        {
            List<string> lista = new List<string>();
            if (listExtension != null) lista.AddRange(listExtension.ToLower().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            return lista;
        }

        public SyIconConfiguration(string name, string fullPath, string commaSeparatedExtensionList)
        {
            this.Name = name == null ? string.Empty : name.Trim();
            // A null or empty path stays null; otherwise it is resolved against the SyMenu base
            // folder, then lowercased and trimmed.
            this.FullPath = string.IsNullOrEmpty(fullPath) ? null : ConfigurationHelper.RelativePathResolveSyMenuBase(fullPath).ToLower().Trim();
            this.Extension = GetExtensionListFromCommaSeparatedString(commaSeparatedExtensionList);
        }

        #region Comparable Overrides
        public static bool operator ==(SyIconConfiguration b1, SyIconConfiguration b2)
        {
            // If both are null, return true.
            if ((object)b1 == null && (object)b2 == null)
            {
                return true;
            }
            // If one is null, but not both, return false.
            if (((object)b1 == null) || ((object)b2 == null))
            {
                return false;
            }

            // Only Name decides equality; the path and the extensions are ignored.
            return (string.Compare(b1.Name, b2.Name, true) == 0);
        }

        public static bool operator !=(SyIconConfiguration b1, SyIconConfiguration b2)
        {
            return !(b1 == b2);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            return string.Compare(this.Name, (obj as SyIconConfiguration).Name, true) == 0;
        }
        /// <summary>
        /// Hashing and equality both ignore case under the current culture, so equal entries get
        /// equal hashes.
        /// </summary>
        public override int GetHashCode() => this.Name == null ? 0 : StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.Name);
        #endregion

    }//class

    public class SyIconConfigurationList : List<SyIconConfiguration>
    {
        public void AddIcon(SyIconConfiguration syIconConfiguration, bool force)
        {
            foreach (string extension in syIconConfiguration.Extension)
            {
                // Find stops at the first other entry that has the extension; ReferenceEquals
                // stops the entry being added from losing its own extensions.
                SyIconConfiguration oldIconConf = this.Find(delegate (SyIconConfiguration currItem)
                {
                    return !ReferenceEquals(currItem, syIconConfiguration) && currItem.Extension.Contains(extension);
                });
                if (oldIconConf != null) oldIconConf.Extension.Remove(extension);
            }

            // IndexOf uses Equals, so an entry with the same name is swapped in at the old
            // position. For example, with list [A "zip,rar"], AddIcon(B "rar") leaves A with "zip"
            // and appends B.
            var index = this.IndexOf(syIconConfiguration);
            if (index >= 0)
            {
                this.RemoveAt(index);
                this.Insert(index, syIconConfiguration);
            }
            else
            {
                base.Add(syIconConfiguration);
            }

            AppIconService.Instance.GetIconFromSyIconConfiguration(syIconConfiguration, force);
        }

        public SyIcon GetIconFromExtension(string extension)
        {
            // ".ZIP" becomes "zip"; every dot is removed. When no entry matches, null is passed to
            // the service.
            extension = extension.ToLower().Replace(".", "");
            SyIconConfiguration syIconConfiguration = this.Find(delegate (SyIconConfiguration currIcon)
            {
                return currIcon.Extension.Contains(extension);
            });

            return AppIconService.Instance.GetIconFromSyIconConfiguration(syIconConfiguration, false);
        }

        public Icon GetIconFromName(string name, Icon defaultIcon)
        {
            // Strips ".ico" with a case-sensitive replace, so "folder.ico" matches an entry named
            // "Folder"; with no match, defaultIcon is returned.
            name = name.Replace(".ico", string.Empty);
            SyIconConfiguration syIconConfiguration = this.Find(delegate (SyIconConfiguration currIcon) { return string.Compare(currIcon.Name, name, true) == 0; });
            if (syIconConfiguration != null) return AppIconService.Instance.GetIcoFile(syIconConfiguration.FullPath, defaultIcon).IconObject;
            return defaultIcon;
        }

        /// <summary>
        /// Hides List.Add so that AddIcon's rules are kept; calls made through a
        /// List&lt;SyIconConfiguration&gt; or IList reference still reach the base Add.
        /// </summary>
        public new void Add(SyIconConfiguration syIconConfiguration)
        {
            throw new System.Exception("Use AddIcon Method");
        }

    }//class
}

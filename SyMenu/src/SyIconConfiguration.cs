/*
 * Holds one icon mapping: a name, a resolved lower-cased path, and a list of lower-cased
 * extensions parsed from a comma-separated string. The constructor normalizes all three inputs,
 * and GetCommaSeparatedStringFromExtensionList turns the list back into comma form. Equals,
 * GetHashCode, == and != compare only Name, ignoring case, so entries with different paths or
 * extensions still count as equal.
 */
namespace SyMenu
{
    using System.Collections.Generic;
    using System.Text;
    using SyMenu.Helpers;

    public class SyIconConfiguration
    {
        #region Fields (3) 

        private string name;
        private string fullPath;
        private List<string> extension;

        #endregion Fields 

        #region Properties (3) 

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string FullPath
        {
            get { return this.fullPath; }
            set { this.fullPath = value; }
        }

        public List<string> Extension
        {
            get { return this.extension; }
            set { this.extension = value; }
        }

        #endregion Properties 

        #region Methods (4) 

        #region Public Methods (1) 

        /// <summary>
        /// Lower-cases each extension and joins them with commas and no spaces, so ["EXE","Lnk"]
        /// gives "exe,lnk" and an empty list gives an empty string.
        /// </summary>
        public string GetCommaSeparatedStringFromExtensionList()
        {
            StringBuilder listExtension = new StringBuilder(100);
            // The separator is empty for the first item so the result has no leading comma.
            string spearator = string.Empty;
            foreach (string item in this.Extension)
            {
                listExtension.Append(spearator);
                listExtension.Append(item.ToLower());
                spearator = ",";
            }
            return listExtension.ToString();
        }

        #endregion Public Methods 

        #region Private Methods (1) 

        private List<string> GetExtensionListFromCommaSeparatedString(string listExtension)
        {
            List<string> extensionList = new List<string>();
            if (listExtension != null)
            {
                // RemoveEmptyEntries drops blanks, so "exe,,lnk," yields two items, but entries
                // are not trimmed and " lnk" keeps its space. Null input gives an empty list, not
                // null.
                extensionList.AddRange(listExtension.ToLower().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries));
            }
            return extensionList;
        }

        #endregion Private Methods 

        #region Constructors (1) 

        public SyIconConfiguration(string name, string fullPath, string commaSeparatedExtensionList)
        {
            this.Name = name == null ? string.Empty : name.Trim();
            // A null or empty path is stored as null; any other path is resolved by the helper
            // before being lower-cased and trimmed.
            this.FullPath = string.IsNullOrEmpty(fullPath) ? null : ConfigurationHelper.RelativePathResolve(fullPath).ToLower().Trim();
            this.Extension = GetExtensionListFromCommaSeparatedString(commaSeparatedExtensionList);
        }

        #endregion Constructors 

        #region Overrides (3) 

        public override bool Equals(object obj)
        {
            SyIconConfiguration other = obj as SyIconConfiguration;
            if (ReferenceEquals(other, null)) return false;
            return string.Compare(this.Name, other.Name, true) == 0;
        }

        public override int GetHashCode()
        {
            // Uses current-culture ignore-case hashing to match the case-insensitive comparison in
            // Equals, so equal names hash alike.
            return this.Name == null ? 0 : System.StringComparer.CurrentCultureIgnoreCase.GetHashCode(this.Name);
        }

        #endregion Overrides 

        #endregion Methods 

        #region Operators (2) 

        public static bool operator ==(SyIconConfiguration b1, SyIconConfiguration b2)
        {
            // Two nulls are equal; exactly one null is unequal.
            if (ReferenceEquals(b1, null) && ReferenceEquals(b2, null)) return true;
            if (ReferenceEquals(b1, null) || ReferenceEquals(b2, null)) return false;
            return string.Compare(b1.Name, b2.Name, true) == 0;
        }

        public static bool operator !=(SyIconConfiguration b1, SyIconConfiguration b2)
        {
            return !(b1 == b2);
        }

        #endregion Operators 
    }
}

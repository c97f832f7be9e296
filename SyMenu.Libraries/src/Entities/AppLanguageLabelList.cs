using System.Collections.Specialized;
using SyMenu.Libraries.Helpers;

namespace SyMenu.Libraries.Entities {
    /// <summary>
    /// This class contains all the labels collection,
    /// and the issues that can be possibly found 
    /// </summary>
    public class AppLanguageLabelList {
        public string Culture { get; private set; }
        public NameValueCollection LabelList { get; private set; }
        


        public AppLanguageLabelList(string culture) {
            Culture = culture;
            LabelList = new NameValueCollection(400);
        }


        /// <summary>
        /// Add an item in the Language list
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void AddLabel(string key, string value) {
            LabelList.Add(key, value);
        }

        /// <summary>
        /// Get a value from the Name Value Collection object with a key (name) in the collection
        /// if the key is not found or it is empty a default value is returned
        /// </summary>
        /// <param name="key">The name of the item</param>
        /// <param name="defaultValue">It is the default value of the item</param>
        /// <returns>The value of an item based on the key, if is not found the default value</returns>
        public string GetValue(string key, string defaultValue) {
            string val = LabelList.Get(key);
            return string.IsNullOrEmpty(val) ? defaultValue : val;
        }
    }
}

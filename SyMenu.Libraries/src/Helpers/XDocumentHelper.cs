using System;
using System.Globalization;
using System.Xml.Linq;

namespace SyMenu.Libraries.Helpers
{
    /// <summary>
    /// Reads values from the XML of the menu items.
    /// </summary>
    public static class XDocumentHelper
    {
        /// <summary>
        /// The text of the named child element, or an empty string when it is missing.
        /// </summary>
        public static string ValueFromChildElement(string elChildName, XElement elParent)
        {
            XElement elChild = elParent.Element(elChildName);
            return elChild != null ? elChild.Value : string.Empty;
        }

        /// <summary>
        /// The named attribute converted to T, e.g. "True" to bool or "3" to int. A missing
        /// attribute, or a value that does not convert, gives defaultValue.
        /// </summary>
        public static T ValueFromAttribute<T>(string attributeName, XElement el, T defaultValue)
        {
            XAttribute elAttribute = el.Attribute(attributeName);
            if (elAttribute != null)
            {
                try
                {
                    return (T)Convert.ChangeType(elAttribute.Value, typeof(T), CultureInfo.InvariantCulture);
                }
                catch
                {
                }
            }
            return defaultValue;
        }
    }
}

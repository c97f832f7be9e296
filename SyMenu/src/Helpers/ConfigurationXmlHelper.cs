using System.Xml.Linq;
using SyMenu.Services;
using System;

namespace SyMenu.Helpers {

    public abstract class ConfigurationXmlHelper {

        /// <summary>
        /// Create an XElement by the name and with its attribute
        /// </summary>
        /// <returns>XElement compose of name and one atribute</returns>
        public static XElement AddGenericItem(string name, string attributeName, string attributeValue) {
            var el = new XElement(name);
            el.Add(new XAttribute(attributeName, attributeValue));

            return el;
        }


        /// <summary>
        /// Create XElement for Language
        /// </summary>
        /// <param name="culture">Relative culture for language</param>
        /// <param name="description">Description of language to display near flag</param>
        /// <returns>XElement of language for SyMenu.xml</returns>
        public static XElement AddLanguageXElement(string culture, string description) {
            var el = new XElement("lang");
            el.Add(new XAttribute("culture", culture));
            el.Add(new XAttribute("description", description));

            return el;
        }


        /// <summary>
        /// Create XElement for user icons
        /// </summary>
        /// <param name="syIconConfiguration">User Icon settings</param>
        /// <returns>XElement for user icon for SyMenu.xml</returns>
        public static XElement AddIconXElement(SyIconConfiguration syIconConfiguration) {

            // It is mandatory
            var el = new XElement("icon");
            el.Add(new XAttribute("name", syIconConfiguration.Name));


            if (!string.IsNullOrEmpty(syIconConfiguration.FullPath)) {
                el.Add(new XAttribute("path", ConfigurationHelper.RelativePathEncode(syIconConfiguration.FullPath)));
            }
 
            var extensions = syIconConfiguration.GetCommaSeparatedStringFromExtensionList();
            if (!string.IsNullOrEmpty(extensions)) {
                el.Add(new XAttribute("extension", syIconConfiguration.GetCommaSeparatedStringFromExtensionList()));
            }

            return el;
        }

        /// <summary>
        /// Create XElement for Proxy member
        /// </summary>
        /// <param name="proxySettings">Proxy Settings</param>
        /// <returns>XElement for Proxy member in SyMenu.xml</returns>
        public static XElement AddProxyXElement(ProxySettings proxySettings) {
            var el = new XElement("proxy");
            el.Add(new XAttribute("name", proxySettings.Name));


            if (!string.IsNullOrEmpty(proxySettings.ProxyUrl)) {
                el.Add(new XAttribute("url", proxySettings.ProxyUrl));
            }

            if (!string.IsNullOrEmpty(proxySettings.UserName)) {
                el.Add(new XAttribute("userName", proxySettings.UserName));
            }

            if (!string.IsNullOrEmpty(proxySettings.PasswordEncrypted)) {
                el.Add(new XAttribute("psw", proxySettings.PasswordEncrypted));
            }

            return el;
        }



        /// <summary>
        /// Get the attribute value from the XElement
        /// </summary>
        /// <param name="attributeName">The name of the attribute to be retrieved</param>
        /// <param name="el">The XElement taken from the file</param>
        /// <returns></returns>
        public static string StringFromAttribute(string attributeName, XElement el, string defaultValue) {
            XAttribute attribute = el.Attribute(attributeName);
            if (attribute != null)  defaultValue = attribute.Value;

            return defaultValue;
        }


        /// <summary>
        /// Get the attribute value from the XElement
        /// </summary>
        /// <param name="attributeName">The name of the attribute to be retrieved</param>
        /// <param name="el">The XElement taken from the file</param>
        /// <returns></returns>
        public static bool BoolFromAttribute(string attributeName, XElement el, bool defaultValue) {
            XAttribute attribute = el.Attribute(attributeName);

            if (attribute != null) {
                bool retVal;
                if(bool.TryParse(attribute.Value, out retVal))  defaultValue = retVal;
            }

            return defaultValue;
        }


        /// <summary>
        /// Get the attribute value from the XElement
        /// </summary>
        /// <param name="attributeName">The name of the attribute to be retrieved</param>
        /// <param name="el">The XElement taken from the file</param>
        /// <returns>Integer Value of attribute of default value in error case</returns>
        public static int IntFromAttribute(string attributeName, XElement el, int defaultValue) {

            // Let's check that an atttribute was attributed and it is a number
            XAttribute attribute = el.Attribute(attributeName);
            if (attribute != null) {
                if (RegexHelper.IsNumber(attribute.Value)) {
                    defaultValue = Convert.ToInt32(attribute.Value);
                }
            }

            return defaultValue;
        }
        


        /// <summary>
        /// Get the attribute value, as an Enum, from the XElement
        /// </summary>
        /// <typeparam name="T">The Enum type of the attribute to be retrieved</typeparam>
        /// <param name="attributeName">The name of the attribute</param>
        /// <param name="el">The xElement taken from the file</param>
        /// <param name="defaultValue">If the value is not correct this is the selected</param>
        /// <returns>The Enum represented the value of the attibute or the defaultValue if there is a mistake</returns>
        public static T EnumFromAttribute<T>(string attributeName, XElement el, T defaultValue) where T : struct, IConvertible {

            // T must be an Enum
            if (!typeof(T).IsEnum) {
                throw new ArgumentException("T must be an enumerated type");
            }

            // There must be an attribute
            var attribute = el.Attribute(attributeName);
            if (attribute == null || string.IsNullOrEmpty(attribute.Value)) {
                return defaultValue; 
            }

            // If the attribute is not valid, then the default is selected
            foreach (T currval in Enum.GetValues(typeof(T))) {
                if (string.Compare(attribute.Value.Trim(), currval.ToString().Trim(), true) == 0) {
                    defaultValue = currval;
                    break;
                }
            }

            return defaultValue;
        }
    }
}

/*
 * Converts configuration entities into XML elements and reads typed values back from element
 * attributes. Each builder creates one detached element with fixed attribute names. It leaves
 * optional attributes out when their value is empty or absent. Each reader takes an attribute
 * name, an element and a default, and returns the default when the attribute is missing or fails
 * its check. Together they let omitted attributes come back as defaults when settings are read.
 */
using SyMenu.Libraries.Entities;

using System;
using System.Linq;
using System.Xml.Linq;

namespace SyMenu.Libraries.Helpers
{
    public abstract class ConfigurationXmlHelper
    {
        /// <summary>
        /// Returns a new element with exactly one attribute. It is not attached to any parent, so
        /// the caller must add it where it belongs.
        /// </summary>
        public static XElement AddGenericItem(string name, string attributeName, string attributeValue)
        {
            XElement xItem = new XElement(name);
            xItem.Add(new XAttribute(attributeName, attributeValue));
            return xItem;
        }

        public static XElement AddLanguageXElement(string culture, string description)
        {
            XElement xItem = new XElement("lang");
            xItem.Add(new XAttribute("culture", culture));
            xItem.Add(new XAttribute("description", description));
            return xItem;
        }


        public static XElement AddIconXElement(SyIconConfiguration syIconConfiguration)
        {
            XElement xItem = new XElement("icon");
            xItem.Add(new XAttribute("name", syIconConfiguration.Name));
            // The name attribute is always written. The path is written only when set, and is
            // first passed through ConfigurationHelper.RelativePathEncodeSyMenuBase.
            if (!String.IsNullOrEmpty(syIconConfiguration.FullPath))
                xItem.Add(new XAttribute("path", Helpers.ConfigurationHelper.RelativePathEncodeSyMenuBase(syIconConfiguration.FullPath)));
            // The extension list is joined into one comma separated string. An empty list leaves
            // the extension attribute out.
            if (!String.IsNullOrEmpty(syIconConfiguration.GetCommaSeparatedStringFromExtensionList()))
                xItem.Add(new XAttribute("extension", syIconConfiguration.GetCommaSeparatedStringFromExtensionList()));
            return xItem;

        }

        public static XElement AddProxyXElement(ProxySettings proxySettings)
        {
            XElement xItem = new XElement("proxy");
            xItem.Add(new XAttribute("name", proxySettings.Name));
            if (!String.IsNullOrEmpty(proxySettings.ProxyUrl))
                xItem.Add(new XAttribute("url", proxySettings.ProxyUrl));
            if (!String.IsNullOrEmpty(proxySettings.UserName))
                xItem.Add(new XAttribute("userName", proxySettings.UserName));
            // The password is written as the value already held in PasswordEncrypted; no
            // encryption happens in this method.
            if (!String.IsNullOrEmpty(proxySettings.PasswordEncrypted))
                xItem.Add(new XAttribute("psw", proxySettings.PasswordEncrypted));
            return xItem;
        }

        public static XElement AddSPSSearchTemplateXElement(SPSSearchTemplateSettings templateSettings)
        {
            XElement xItem = new XElement("search");
            xItem.Add(new XAttribute("template", templateSettings.Template));
            if (!String.IsNullOrEmpty(templateSettings.Hint))
                xItem.Add(new XAttribute("hint", templateSettings.Hint));
            return xItem;
        }

        public static XElement AddStartMenuLocationElement(StartMenuLocationSettings startSettings)
        {
            XElement xItem = new XElement("location");
            xItem.Add(new XAttribute("host", startSettings.HostName));
            // x and y are written together only when Location has a value, so an element without
            // them records no saved position.
            if (startSettings.Location.HasValue)
            {
                xItem.Add(new XAttribute("x", startSettings.Location.Value.X));
                xItem.Add(new XAttribute("y", startSettings.Location.Value.Y));
            }
            return xItem;
        }

        public static XElement AddGenericFormLocationAndSizeSettingsElement(GenericFormLocationAndSizeSettings formSettings)
        {
            XElement xItem = new XElement("locationSize");
            xItem.Add(new XAttribute("name", formSettings.FormName));
            if (formSettings.Location.HasValue)
            {
                xItem.Add(new XAttribute("x", formSettings.Location.Value.X));
                xItem.Add(new XAttribute("y", formSettings.Location.Value.Y));
            }
            if (formSettings.Size.HasValue)
            {
                xItem.Add(new XAttribute("width", formSettings.Size.Value.Width));
                xItem.Add(new XAttribute("height", formSettings.Size.Value.Height));
            }

            // Unlike location and size, the screen dimensions are written unconditionally, so
            // every locationSize element carries them.
            xItem.Add(new XAttribute("screenWidth", formSettings.ScreenWidth));
            xItem.Add(new XAttribute("screenHeight", formSettings.ScreenHeight));
            return xItem;
        }


        public static string StringFromAttribute(string attributeName, XElement el, string defaultValue)
        {
            XAttribute a = el.Attribute(attributeName);
            // A present attribute wins even when its value is empty. Only a missing attribute
            // yields defaultValue.
            if (a != null)
                defaultValue = a.Value;
            return defaultValue;
        }

        public static bool BoolFromAttribute(string attributeName, XElement el, bool defaultValue)
        {
            XAttribute a = el.Attribute(attributeName);
            bool b;
            // bool.TryParse accepts "true" or "false" in any letter case. Anything else, such as
            // "1", keeps defaultValue.
            if ((a != null) && (bool.TryParse(a.Value, out b)))
                defaultValue = b;
            return defaultValue;

        }

        public static int IntPositiveFromAttribute(string attributeName, XElement el, int defaultValue)
        {
            XAttribute a = el.Attribute(attributeName);
            // Text rejected by RegexHelper.IsIntegerPositiveNumber returns defaultValue without
            // ever reaching Convert.ToInt32.
            if ((a != null) && (Helpers.RegexHelper.IsIntegerPositiveNumber(a.Value)))
                defaultValue = Convert.ToInt32(a.Value);
            return defaultValue;

        }

        public static int IntFromAttribute(string attributeName, XElement el, int defaultValue)
        {
            XAttribute a = el.Attribute(attributeName);
            if ((a != null) && (Helpers.RegexHelper.IsIntegerNumber(a.Value)))
                defaultValue = Convert.ToInt32(a.Value);
            return defaultValue;

        }

        public static T EnumFromAttribute<T>(string attributeName, XElement el, T defaultValue) where T : struct, IConvertible
        {
            // The struct, IConvertible constraint cannot require an enum, so this check happens at
            // run time and throws for other value types.
            if (!typeof(T).IsEnum)
            {
                throw new ArgumentException("T must be an enumerated type");
            }
            XAttribute a = el.Attribute(attributeName);
            if ((a == null) || (String.IsNullOrEmpty(a.Value)))
                return defaultValue;
            // Each defined enum value's name is compared, trimmed and case-insensitively, with the
            // trimmed attribute text, and the first match wins. Example: " small " matches a value
            // named Small. A numeric string such as "2" matches no name and keeps defaultValue.
            foreach (T v in Enum.GetValues(typeof(T)).Cast<T>())
            {
                if (String.Compare(a.Value.Trim(), Convert.ToString(v).Trim(), true) == 0)
                {
                    defaultValue = v;
                    break;
                }
            }
            return defaultValue;

        }
    }
}

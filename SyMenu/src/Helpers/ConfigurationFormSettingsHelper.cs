/*
 * Remembers a configuration window's size and position separately for each primary-screen
 * resolution and persists them in the shared configuration XML. The constructor loads every stored
 * entry and picks the first one whose screen size equals the current primary screen bounds. The
 * Get methods then check that entry against the primary working area. SaveXmlConfig replaces the
 * entry for the current resolution and rewrites the whole formSettings node. FormSettingList is
 * filled on load and kept in memory, so saving writes entries for other resolutions back
 * unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using SyMenu.Entities;
using System.Drawing;

namespace SyMenu.Helpers
{
    public class ConfigurationFormSettingsHelper
    {
        #region [ Private Costant ]

        /// <summary>
        /// Lower bound for the stored size. A size smaller on either axis is replaced by the full
        /// minimum of 880x558, not adjusted one axis at a time.
        /// </summary>
        private const int _MinHeight = 558;
        private const int _MinWidth = 880;

        #endregion

        #region [ Properties ]

        public Size MinSize
        {
            get
            {
                return new Size(ConfigurationFormSettingsHelper._MinWidth, ConfigurationFormSettingsHelper._MinHeight);
            }
        }

        private List<FormSettings> FormSettingList { get; set; }

        private FormSettings CurrentFormSetting { get; set; }

        #endregion


        /// <summary>
        /// restituisce le impostazioni del form per la dimensione
        /// </summary>
        /// <returns></returns>
        public Size GetStoredFormSize()
        {
            // Checks run in order, minimum first, then screen. A stored 1000x500 fails the 558
            // height minimum and becomes 880x558. A stored 2000x900 on a 1920x1040 working area is
            // too wide and also becomes 880x558. With no matching entry, the starting 0x0 falls to
            // the minimum. On a working area smaller than 880x558 the minimum is still returned.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;

            Size storedSize = new Size(0, 0);
            if (CurrentFormSetting != null && CurrentFormSetting.FormSize != null)
            {
                storedSize = CurrentFormSetting.FormSize;
            }
            

            if (storedSize.Height < ConfigurationFormSettingsHelper._MinHeight || storedSize.Width < ConfigurationFormSettingsHelper._MinWidth)
            {
                storedSize = MinSize;
            }

            if (storedSize.Height > screen.Height || storedSize.Width > screen.Width)
            {
                storedSize = MinSize;
            }

            return storedSize;
        }

        /// <summary>
        /// restituisce le impostazioni del form per la locazione
        /// </summary>
        /// <returns></returns>
        public Point? GetStoredLocation()
        {
            // A negative coordinate on either axis moves the window to 0,0. A coordinate beyond
            // the working area's width or height gives null, leaving placement to the caller. For
            // example, (-10, 50) gives (0,0), and (2000, 100) on a 1920-wide area gives null. Only
            // the top-left corner is tested, so a window that starts inside the area can still
            // extend past it.
            Rectangle screen = Screen.PrimaryScreen.WorkingArea;

            Point? storedLocation = null;
            if (CurrentFormSetting != null && CurrentFormSetting.FormLocation != null)
            {
                storedLocation = CurrentFormSetting.FormLocation;
            }
            

            if ((storedLocation != null) && (storedLocation.Value.X < 0 || storedLocation.Value.Y < 0))
            {
                storedLocation = new Point(0, 0);
            }

            if ((storedLocation != null) && (storedLocation.Value.X > screen.Width || storedLocation.Value.Y > screen.Height))
            {
                storedLocation = null;
            }

            return storedLocation;
        }

        #region [ Constructor ]

        public ConfigurationFormSettingsHelper()
        {
            this.FormSettingList = new List<FormSettings>();

            // Matching uses the full screen bounds, while the Get methods check against the
            // working area, which excludes the taskbar.
            Rectangle screen = Screen.PrimaryScreen.Bounds;

            // Without a configuration file the list stays empty and CurrentFormSetting stays null,
            // so the Get methods fall back to the minimum size and no location.
            if (ConfigurationHelper.ExistConfigurationFile())
            {
                this.DeserializeXml();

                foreach (FormSettings el in this.FormSettingList)
                {
                    // The first entry matching both dimensions wins; later entries for the same
                    // resolution are ignored here.
                    if (el.ScreenSize.Height == screen.Height && el.ScreenSize.Width == screen.Width)
                    {
                        this.CurrentFormSetting = el;
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Appends to FormSettingList without clearing it, so calling this again after the
        /// constructor adds each entry a second time. A missing configuration or formSettings node
        /// leaves the list unchanged.
        /// </summary>
        public void DeserializeXml()
        {
            XDocument settings = ConfigurationHelper.GetItemFileContent();
            XElement configurationNode = settings.Element("configuration");
            if (configurationNode != null)
            {
                XElement formSettingNode = configurationNode.Element("formSettings");
                if (formSettingNode != null)
                {
                    //the query's result is a collection of data
                    var query = from el in formSettingNode.Elements()
                                select el;

                    //for each result assegn value to control
                    foreach (XElement x in query)
                    {
                        // Each attribute is read with 0 as the fallback. A child without size
                        // attributes therefore yields a 0x0 form size, which GetStoredFormSize
                        // replaces with the minimum.
                        int screenWidth = ConfigurationXmlHelper.IntFromAttribute("screenWidth", x, 0);
                        int screenHeight = ConfigurationXmlHelper.IntFromAttribute("screenHeight", x, 0);
                        int formWidth = ConfigurationXmlHelper.IntFromAttribute("formWidth", x, 0);
                        int formHeight = ConfigurationXmlHelper.IntFromAttribute("formHeight", x, 0);
                        int formLocationX = ConfigurationXmlHelper.IntFromAttribute("formLocationX", x, 0);
                        int formLocationY = ConfigurationXmlHelper.IntFromAttribute("formLocationY", x, 0);

                        this.FormSettingList.Add(new FormSettings(screenWidth, screenHeight, formWidth, formHeight, formLocationX, formLocationY));
                    }
                }
            }
        }

        public void SaveXmlConfig(System.Drawing.Size formSize, System.Drawing.Point formLocation)
        {
            // Entries are keyed by the full screen bounds, the same way the constructor picks
            // CurrentFormSetting.
            Rectangle screen = Screen.PrimaryScreen.Bounds;
            
            XDocument settings = ConfigurationHelper.GetItemFileContent();

            XElement configurationNode = settings.Element("configuration");
            // If the file has no configuration root, nothing changes in memory, but the document
            // is still written back.
            if (configurationNode != null)
            {
                XElement formSettingNode = configurationNode.Element("formSettings");
                if (formSettingNode == null)
                {
                    formSettingNode = new XElement("formSettings");
                    configurationNode.Add(formSettingNode);
                }

                //remove all child setting
                formSettingNode.RemoveContent();

                //I remove and current form setting from list
                if (this.CurrentFormSetting != null)
                    this.FormSettingList.Remove(this.CurrentFormSetting);

                // The new entry stores the given size and location unchecked; the minimum and
                // screen checks apply only when it is read back through the Get methods.
                this.CurrentFormSetting = new FormSettings(screen.Width, screen.Height, formSize.Width, formSize.Height, formLocation.X, formLocation.Y);
                //and I add it to the last element
                this.FormSettingList.Add(this.CurrentFormSetting);

                //begin to write again the values in xml
                foreach (FormSettings el in this.FormSettingList)
                {
                    // Each entry becomes a settings element whose attribute names are the ones
                    // DeserializeXml reads, so the two methods must change together.
                    XElement xml = new XElement("settings");
                    xml.SetAttribute("screenWidth", el.ScreenSize.Width);
                    xml.SetAttribute("screenHeight", el.ScreenSize.Height);
                    xml.SetAttribute("formWidth", el.FormSize.Width);
                    xml.SetAttribute("formHeight", el.FormSize.Height);
                    xml.SetAttribute("formLocationX", el.FormLocation.X);
                    xml.SetAttribute("formLocationY", el.FormLocation.Y);

                    formSettingNode.Add(xml);
                }
            }

            ConfigurationHelper.SaveItemFileContent(settings);
        }
    }
}

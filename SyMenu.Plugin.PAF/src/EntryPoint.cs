using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Reflection;
using SyMenu.Plugin.Resources.V01.Interfaces;
using SyMenu.Plugin.PAF.Entities;

namespace SyMenu.Plugin.PAF
{
    /// <summary>
    /// Représente le menu à afficher dans SyMenu.
    /// </summary>
    public class EntryPoint : ISyPluginMain
    {
        #region --- ISyPluginMain Membres ---
        public string Name { get; set; }

        public string Version { get; set; }

        public string Author { get; set; }

        public string Description { get; set; }

        public Icon MenuIcon { get; set; }

        #region --- Accesseurs ---
        /// <summary>
        /// Gets or sets the plugin event handler.
        /// </summary>
        public EventHandler PluginEventHandler { get; set; }
        #endregion --- Accesseurs ---
        #endregion --- ISyPluginMain Members ---

        #region --- Constructeur ---
        /// <summary>
        /// The forms' resources are read through System.Resources.Extensions, which sits beside this
        /// plugin, outside the folders the host searches.
        /// </summary>
        static EntryPoint()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                string file = Path.Combine(Path.GetDirectoryName(typeof(EntryPoint).Assembly.Location), new AssemblyName(args.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        public EntryPoint()
        {
            this.Name = Constants.PluginName;
            this.Version = Constants.PluginVersion;
            this.Author = "JD";
            this.Description = "This plugin allows to download, install and manage the PortableApps.com program suite directly into SyMenu.";
            try
            {
                // A failure to load the icon leaves the menu without an icon rather than failing
                // plugin creation.
                this.MenuIcon = Icons.Paf;
            }
            catch 
            {
            }
            this.PluginEventHandler = new EventHandler(this.pluginClick);
        }
        #endregion --- Constructeur ---

        #region --- Methods ---
        /// <summary>
        /// Shows the main window, or brings it to the front if it is already open.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        public void pluginClick(object sender, EventArgs e)
        {
            // Only one main window exists at a time; later clicks bring it to the front and
            // restore it if it is minimized.
            if (RunningForm != null)
            {
                // trying to focus form
                // Pops the form in front of other windows.
                RunningForm.BringToFront();

                // if the window is minimized then restore it
                if (RunningForm.WindowState == FormWindowState.Minimized)
                {
                    RunningForm.WindowState = FormWindowState.Normal;
                }
            }
            else
            {
                formMain form = new formMain();

                RunningForm = form;

                form.Show();

                // Clearing the reference on close lets the next click open a fresh window.
                form.FormClosed += new FormClosedEventHandler(form_FormClosed);
            }
        }
        #endregion --- Methods ---

        #region --- Events ---
        void form_FormClosed(object sender, FormClosedEventArgs e)
        {
            RunningForm = null;
        }

        /// <summary>
        /// Static, so the single-window rule holds even across several EntryPoint instances.
        /// </summary>
        private static Form RunningForm = null;
        #endregion --- Events ---
    }
}

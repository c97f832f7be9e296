using System;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using System.Xml.XLinq;
using System.Text.RegularExpressions;

using SyMenu.Helpers;
using SyMenu.Interfaces;

namespace SyMenu
{
	/// <summary>
	/// Abstract class that contain all the properties for each items having a path
	/// </summary>
	public abstract class SyBasePathEntity : SyBaseEntity
	{
        public const string ELEMENT_PATH = "path";

        // used to save the app path on drive X:\ and keep the root for any other drive
        const string XmlVirtualDrive = @"?:\";
        string XmlRealDrive;

		// *** className ***
		/// <summary>
		/// Get the current class name
		/// </summary>
        public abstract override String className { get; set; }


        private string _name = string.Empty;
        /// <summary>
        /// Set and get the path to use
        /// </summary>
        private string _Path = string.Empty;

        public string PathOriginal
        {
            // PathOriginal is the stored path as read or set; PathReal and PathVirtual derive from
            // it on each read and are never stored.
            get { return _Path; }
            // A null path becomes empty, so the derived paths and XML output never see null.
            set { if (value == null) value = string.Empty; _Path = value; }
        }

        public string PathReal
        {
            get
            { return ConfigurationHelper.RelativePathResolve(_Path); }
        }

        public string PathVirtual
        {
            get
            { return ConfigurationHelper.RelativePathEncode(_Path); }
        }


        public new string ClassDescription = "BasePathEntity";

		/// <summary>
		/// Initialize a new instance from SyApp
		/// </summary>
        private SyBasePathEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string description)
			: base(parent, appDrive, name, pathIcon, description)
		{
		}

		/// <summary>
		/// Initialize a new instance from SyApp
		/// </summary>
        public SyBasePathEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string path, string description)
            : this(parent, appDrive, name, pathIcon, description)
		{
			// The path is assigned after the base constructor has already added this entity to its
			// parent, so the parent sees an empty path during AddChild.
			_Path = path;
		}

		/// <summary>
		/// Initialize a new instance from an existing XElement
		/// </summary>
        public SyBasePathEntity(ISyContainer parent, string appDrive, XElement el)
            : base(parent, appDrive, el)
		{
			// A missing path element gives an empty path, set after the entity is already in its
			// parent.
			_Path = ValueFromChildElement(ELEMENT_PATH, el);
		}

		#region VIRTUALIZATION

		private void InitializeAppDrive(string appDrive)
		{
            if (Regex.IsMatch(appDrive.ToUpper(), @"[A-Z]:\\") == false)
                throw new Exception("The drive is not in the expected format");

			this.XmlRealDrive = appDrive.ToUpper();
		}

		#endregion

		internal override XElement GetXmlElementFromInstance()
		{
			XElement el = base.GetXmlElementFromInstance();

			// The base already names the element by className; setting it again keeps the name
			// right if the base output changes.
			el.Name = className;

			// The path is saved as stored, not in its virtual or resolved form, and is written
			// even when empty.
			el.Add(new XElement(ELEMENT_PATH, _Path));

			return el;
		}
	}
}

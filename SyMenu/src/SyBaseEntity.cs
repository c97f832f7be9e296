using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Text.RegularExpressions;
using System.Xml.XLinq;
using System.IO;

using SyMenu.Helpers;
using SyMenu.Interfaces;

namespace SyMenu
{
	/// <summary>
	/// Abstract class that contain all the properties for menu items
	/// </summary>
	public abstract class SyBaseEntity : ICloneable
	{
		public const string ELEMENT_NAME      = "name";
        public const string ELEMENT_GUID      = "guid";
        public const string ELEMENT_ICON      = "icon";
		public const string ELEMENT_DESCRIPTION = "description";
		public const string ELEMENT_AUTOEXEC_ON_START = "autoexecOnStart";
		public const string ELEMENT_AUTOEXEC_ON_START_ORDER = "autoexecOnStartOrder";
		public const string ELEMENT_AUTOEXEC_ON_CLOSE = "autoexecOnClose";
        public const string ELEMENT_HIDE = "hide";

        private const int LENGTH_NAME_MAX = 35;

		// *** class name ***
		/// <summary>
		/// Get the current class name
		/// </summary>
        public abstract String className { get; set; }

        /// <summary>
        /// Get the icon for the current item
        /// </summary>
        public abstract SyIcon GetIconItem();

        private string _Name = string.Empty;
        /// <summary>
		/// Get and set the name for current item
		/// </summary>
		public string Name
		{
			get { return _Name; }
			set
			{
				// Names are cut to 35 characters, so a longer name read from XML or typed in is
				// shortened before it is stored or saved.
				_Name = StringHelper.ShortenLongString(value, LENGTH_NAME_MAX);
			}
		}


        private string _PathIcon = string.Empty;
		/// <summary>
		/// path for item icon
		/// </summary>
		public string PathIcon
		{
			get { return _PathIcon; }
			set { _PathIcon = StringHelper.ShortenLongString(value, null); }
		}


        private string _Description = string.Empty;
		/// <summary>
		/// description for item
		/// </summary>
		public string Description
		{
            get { return _Description; }
            set { _Description = StringHelper.ShortenLongString(value, null); }
		}


        string XmlRealDrive;
        private bool _autoExecuteOnStart;
        /// <summary>
		/// Indicate if the application will be executed when the menu is launched
		/// </summary>
		public bool AutoExecuteOnStart
		{
			get { return _autoExecuteOnStart; }
			set { _autoExecuteOnStart = value; }
		}

        private int _autoExecuteOnStartOrder;
		/// <summary>
		/// order number used when executing all items with autoExecuteOnStart = true
		/// </summary>
		public int AutoExecuteOnStartOrder
		{
            get { return _autoExecuteOnStartOrder; }
            private set { _autoExecuteOnStartOrder = value; }
		}

        private bool _autoExecuteOnClose;
		/// <summary>
		/// Indicate if the application will be executed when the menu is closed
		/// </summary>
		public bool AutoExecuteOnClose
		{
			get { return _autoExecuteOnClose; }
			set { _autoExecuteOnClose = value; }
		}

        //hide - hide the item when the menu is launched
        private bool _isHided;
		/// <summary>
		/// Indicate if the application is hided from the menu
		/// </summary>
		public bool IsHided
		{
			get { return _isHided; }
			set { _isHided = value; }
		}


        private ISyContainer _parent;
		/// <summary>
		/// Define the parent (node or tree) for the current item
		/// </summary>
		public ISyContainer Parent
		{
            get { return _parent; }
            private set { _parent = value; }
		}


        /// <summary>
        /// Guid to identify a specific entity
        /// </summary>
        private string _guid;
        public string Guid
        {
            get { return _guid; }
            private set { _guid = value; }
        }


        /// <summary>
        /// Indicate if the SyBaseEntity is deleted
        /// </summary>
        private bool _isDeleted;
        public bool IsDeleted
        {
            get { return _isDeleted; }
            set { _isDeleted = value; }
        }

        public string ClassDescription = "BaseEntity";

		/// <summary>
		/// Initialize a new instance defining base properties
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="name"></param>
		/// <param name="pathIcon"></param>
		/// <param name="description"></param>
		/// <param name="appDrive"></param>
        public SyBaseEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string description)
		{
            // The drive must match a letter, colon and backslash, case ignored, or construction
            // throws before any property is set; a null drive throws too.
            InitializeAppDrive(appDrive);

			Name = name;
			Description = description;
			AutoExecuteOnStart = false;
			AutoExecuteOnClose = false;
			IsHided = false;
			PathIcon = pathIcon;

			// Assign the GUID to ensure a better identification for each entity
			Guid = System.Guid.NewGuid().ToString();

			Parent = parent;
			// The entity adds itself to the parent, so constructing it is enough to place it in
			// the tree; AddChild runs after every property is set.
			Parent.AddChild(this);
		}
		
		/// <summary>
		/// Create an instance of an entity using an XElement
		/// </summary>
		/// <param name="el"></param>
		/// <param name="appDrive"></param>
		/// <param name="parent"></param>
        public SyBaseEntity(ISyContainer parent, string appDrive, XElement el)
		{
			InitializeAppDrive(appDrive);

			Name = ValueFromChildElement(ELEMENT_NAME, el);

            // The start order is read only when the start flag attribute exists, so an order
            // without a flag stays 0.
            if (el.Attribute(ELEMENT_AUTOEXEC_ON_START) != null)
            {
                AutoExecuteOnStart = ValueFromAttribute(ELEMENT_AUTOEXEC_ON_START, el, false);
                AutoExecuteOnStartOrder = ValueFromAttribute(ELEMENT_AUTOEXEC_ON_START_ORDER, el, 0);
            }
			AutoExecuteOnClose = ValueFromAttribute(ELEMENT_AUTOEXEC_ON_CLOSE, el, false);

			IsHided = ValueFromAttribute(ELEMENT_HIDE, el, false);

			PathIcon = ValueFromChildElement(ELEMENT_ICON, el);
			Description = ValueFromChildElement(ELEMENT_DESCRIPTION, el);
            // A missing or empty guid element yields an empty string, which the next check
            // replaces with a new Guid.
            Guid = ValueFromChildElement(ELEMENT_GUID, el);

            // check if the Guid is empty, it will generate a new one
            if (string.IsNullOrEmpty(Guid))
                Guid = System.Guid.NewGuid().ToString();

			Parent = parent;
			// As in the other constructor, the entity joins its parent only after the XML values
			// are read and a Guid is assured.
			Parent.AddChild(this);
		}

		#region VIRTUALIZATION

		private void InitializeAppDrive(string appDrive)
		{
            if (Regex.IsMatch(appDrive.ToUpper(), @"[A-Z]:\\") == false)
                throw new Exception("The drive is not in the expected format");

			this.XmlRealDrive = appDrive.ToUpper();
		}

		/// <summary>
		/// Get a string for the specific element from the XElement declaration
		/// </summary>
		/// <param name="elChildName"></param>
		/// <param name="elParent"></param>
        protected string ValueFromChildElement(string elChildName, XElement elParent)
		{
			XElement elChild = elParent.Element(elChildName);
			if (elChild != null)
				return elChild.Value;
			else
				return string.Empty;
		}

		/// <summary>
		/// Get a boolean for the specific attribute from the XElement declaration
		/// </summary>
		/// <param name="attributeName"></param>
		/// <param name="el"></param>
		protected bool ValueFromAttribute(string attributeName, XElement el, bool defaultValue)
		{
			// A missing attribute or a value that does not parse as a boolean both return the
			// caller's default; "True" and "false" parse regardless of case.
			XAttribute elAttribute = el.Attribute(attributeName);
			if (elAttribute != null)
			{
				bool val;
				if (Boolean.TryParse(elAttribute.Value, out val))
					defaultValue = val;
			}

			return defaultValue;
		}

        protected int ValueFromAttribute(string attributeName, XElement el, int defaultValue)
        {
            XAttribute elAttribute = el.Attribute(attributeName);
            if (elAttribute != null)
            {
                int val;
                // A non-numeric or out of range value falls back to the default rather than
                // throwing.
                if (Int32.TryParse(elAttribute.Value, out val))
                    defaultValue = val;
            }

            return defaultValue;
        }

        protected string ValueFromAttribute(string attributeName, XElement el, string defaultValue)
        {
            XAttribute elAttribute = el.Attribute(attributeName);
            if (elAttribute != null)
            {
                defaultValue = elAttribute.Value;
            }

            return defaultValue;
        }

		#endregion


		#region XElement * CONFIG PART

		/// <summary>
		/// Process all the entities properties and build the XML declaration for the current entity
		/// </summary>
		/// <returns></returns>
		virtual internal XElement GetXmlElementFromInstance()
		{
            XElement el = new XElement(className);

            el.Add(new XElement(ELEMENT_NAME, Name));
            el.Add(new XElement(ELEMENT_GUID, Guid));

            // Empty icon and description are left out of the XML; reading them back yields an
            // empty string, so the round trip is unchanged.
            if (PathIcon != string.Empty)
                el.Add(new XElement(ELEMENT_ICON, PathIcon));

            if (Description != string.Empty)
                el.Add(new XElement(ELEMENT_DESCRIPTION, Description));


            // The order is written only with the start flag, matching the constructor that reads
            // the order only when the flag is present.
            if (AutoExecuteOnStart)
            {
                el.Add(new XAttribute(ELEMENT_AUTOEXEC_ON_START, bool.TrueString));
                el.Add(new XAttribute(ELEMENT_AUTOEXEC_ON_START_ORDER, AutoExecuteOnStartOrder));
            }

            if (AutoExecuteOnClose)
                el.Add(new XAttribute(ELEMENT_AUTOEXEC_ON_CLOSE, bool.TrueString));

            if (IsHided)
                el.Add(new XAttribute(ELEMENT_HIDE, bool.TrueString));

            return el;
		}

		#endregion

		#region OPERATORS

        public override bool Equals(object obj)
        {
            // Equality goes by Guid only, so a clone or an entity reloaded from XML with the same
            // guid compares equal.
            return this == obj as SyBaseEntity;
        }

        public static bool operator ==(SyBaseEntity b1, SyBaseEntity b2)
        {
            if ((Object)b1 == null && (Object)b2 == null) return true;
            else if ((Object)b1 == null || (Object)b2 == null) return false;
            else return b1.Guid == b2.Guid;
        }

        public static bool operator !=(SyBaseEntity b1, SyBaseEntity b2)
        {
            return !(b1 == b2);
        }

        public override int GetHashCode()
        {
            // The hash stays the reference hash, so two entities equal by Guid can hash
            // differently in dictionaries and sets.
            return base.GetHashCode();
        }

        #endregion

        #region Clone

        public object Clone()
        {
            // The clone is shallow and keeps the same Guid and Parent, so it compares equal to the
            // source until ResetGuid is called.
            return this.MemberwiseClone();
        }

        #endregion

		#region MOVERS

		public virtual void Delete()
		{
			IsDeleted = true;
		}

		public virtual void Undelete()
		{
			IsDeleted = false;
		}

        public virtual void Hide()
		{
			IsHided = true;
		}

        public virtual void Unhide()
		{
			IsHided = false;
		}

		#endregion

		#region ETC

		public void MoveAt(int indexToMove)
		{
			// An index outside 0 to Count - 1 leaves the entity where it is.
			if (indexToMove >= Parent.ListItems.Count)
				return;

			if (indexToMove < 0)
				return;

            // The entity is removed before reinsertion, so the index is taken in the list without
            // this entity.
            Parent.RemoveChild(this);
            Parent.AddChild(this, (int)indexToMove);
		}

		public void ChangeParent(ISyContainer parentDestination)
		{
			if (Parent == parentDestination)
				return;

			Parent.RemoveChild(this);
            // The new position is the index of the old parent inside the destination, so an entity
            // moved up to the containing folder lands at that folder's slot; otherwise it goes
            // first.
            int newPosition = parentDestination.ListItems.IndexOf(Parent as SyBaseEntity);
            if (newPosition < 0)
                newPosition = 0;
            // Parent is switched only after the old parent lost the child and the position was
            // computed from it.
            Parent = parentDestination;

			Parent.AddChild(this, newPosition);
		}

		#endregion

		#region PUBLIC METHODS

		/// <summary>
		/// Reset GUID for setting the newly created icon as primary key (used in the search for icon file to delete)
		/// </summary>
		public void ResetGuid()
		{
            Guid = System.Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Delete the icon file
		/// </summary>
		public void DeleteIconFile()
		{
			// Any failure to delete, such as an empty path or a locked file, is swallowed so the
			// caller carries on.
			try
			{
				FileInfo hFile = new FileInfo(PathIcon);
				if (hFile.Exists)
				{
					hFile.Delete();
				}					
			}
			catch
			{ }
		}
		#endregion
	}
}

using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace SyMenu.Libraries.Entities
{
    using Interfaces;
    using Helpers;

    /// <summary>
    /// Represents a generic entity in the SyMenu hierarchy with support for cloning, XML export,
    /// icons, and autorun features.
    /// Subclasses must implement <see cref="GetIconItem"/> and <see cref="className"/>.
    /// </summary>
    public abstract class SyBaseEntity : ICloneable
    {
        #region Fields

        // Real drive used to resolve paths
        private string XmlRealDrive;

        // Backing fields with default initialization
        private string _Name = string.Empty;
        /// <summary>
        /// Both fields start empty so the optional-element checks in GetXmlElementFromInstance
        /// compare against string.Empty, not null.
        /// </summary>
        private string _PathIcon = string.Empty;
        private string _Description = string.Empty;

        /// <summary>
        /// Description of the entity type.
        /// </summary>
        public string ClassDescription = "BaseEntity";

        /// <summary>
        /// Type name used for XML tags and internal identification.
        /// </summary>
        public abstract string className { get; set; }

        /// <summary>
        /// Abstract method that subclasses must implement to return the icon for this entity.
        /// </summary>
        public abstract SyIcon GetIconItem();

        #endregion

        #region Properties

        /// <summary>
        /// Display name of the entity, shortened if too long.
        /// </summary>
        public string Name
        {
            get { return this._Name; }
            // Names are cut to 35 characters by the helper, so a longer name read from XML is
            // saved back shortened.
            set { this._Name = Helpers.StringHelper.ShortenLongString(value, 35); }
        }

        /// <summary>
        /// Path to the icon image, cleaned of quotes and whitespace.
        /// </summary>
        public string PathIcon
        {
            get { return this._PathIcon; }
            // Null becomes empty and all double quotes are stripped, so a pasted path like
            // "\"C:\\a.ico\" " is stored as C:\a.ico.
            set { this._PathIcon = (value == null) ? string.Empty : value.Replace("\"", string.Empty).Trim(); }
        }

        /// <summary>
        /// Description of the entity, optionally shortened.
        /// </summary>
        public string Description
        {
            get { return this._Description; }
            // No length is passed here, so the helper's default limit applies, unlike the fixed 35
            // used for Name.
            set { this._Description = Helpers.StringHelper.ShortenLongString(value); }
        }

        /// <summary>
        /// When true, the item is executed automatically when SyMenu starts.
        /// </summary>
        public bool AutoExecuteOnStart { get; set; }

        /// <summary>
        /// Specifies on which computers autostart should run.
        /// </summary>
        public string AutoExecuteOnStartComputerNames { get; set; }

        /// <summary>
        /// When true, autostart requires UAC (run as administrator).
        /// </summary>
        public bool AutoExecuteOnStartUACEnabled { get; set; }

        /// <summary>
        /// Order in which autostart items run.
        /// </summary>
        public int AutoExecuteOnStartOrder { get; private set; }

        /// <summary>
        /// When true, the item is executed automatically when SyMenu closes.
        /// </summary>
        public bool AutoExecuteOnClose { get; set; }

        /// <summary>
        /// When true, autoexec on close requires UAC (elevated privileges).
        /// </summary>
        public bool AutoExecuteOnCloseUACEnabled { get; set; }

        /// <summary>
        /// Specifies on which computers autoexec on close should run.
        /// </summary>
        public string AutoExecuteOnCloseComputerNames { get; set; }

        /// <summary>
        /// When true, the item is hidden from the menu display.
        /// </summary>
        public bool IsHided { get; set; }

        /// <summary>
        /// Returns true if this entity has been marked as logically deleted (not yet purged).
        /// </summary>
        public bool IsDeleted { get; private set; }

        /// <summary>
        /// Global Unique Identifier of the entity.
        /// </summary>
        public string Guid { get; protected set; }

        /// <summary>
        /// Temporary integer storage.
        /// </summary>
        public int TemporaryVariableInt { get; set; }

        /// <summary>
        /// Reference to the parent container.
        /// </summary>
        public ISyContainer Parent { get; private set; }

        /// <summary>
        /// When true, displays the label text in bold in the menu.
        /// </summary>
        public bool IsBold { get; set; }
        #endregion

        #region Constructors

        /// <summary>
        /// Minimal constructor, generates a new GUID only.
        /// </summary>
        public SyBaseEntity()
        {
            // This constructor never sets Parent or the drive, so MoveAt and ChangeParent need
            // Parent assigned before they are called.
            Guid = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Full constructor for creating a new entity with basic properties.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter (e.g., "D:\").</param>
        /// <param name="name">Display name.</param>
        /// <param name="pathIcon">Path to icon image.</param>
        /// <param name="description">Description.</param>
        public SyBaseEntity(ISyContainer parent, string appDrive, string name, string pathIcon, string description)
        {
            // The drive is checked first, so a badly formatted drive throws before the entity is
            // added to any parent.
            this.InitializeAppDrive(appDrive);

            this.Name = name;
            this.Description = description;
            this.AutoExecuteOnStart = false;
            this.AutoExecuteOnClose = false;
            this.IsHided = false;
            this.IsBold = false;
            this.PathIcon = pathIcon;
            // Every new entity gets a fresh GUID; equality between entities depends on it.
            this.Guid = System.Guid.NewGuid().ToString();

            this.Parent = parent;
            // Parent must not be null. Registering with it last means the container's deleted and
            // hidden state is copied onto a fully built entity.
            this.Parent.AddChild(this);
        }

        /// <summary>
        /// Constructor that initializes the entity from an XML element.
        /// </summary>
        /// <param name="parent">Parent container.</param>
        /// <param name="appDrive">Real drive letter.</param>
        /// <param name="el">XML element containing the entity data.</param>
        public SyBaseEntity(ISyContainer parent, string appDrive, XElement el)
        {
            // Validation runs before anything is read, so a bad drive stops the load before the
            // parent is touched.
            this.InitializeAppDrive(appDrive);


            this.Name = Helpers.XDocumentHelper.ValueFromChildElement("name", el);
            this.AutoExecuteOnStart = Helpers.XDocumentHelper.ValueFromAttribute<bool>("autoexecOnStart", el, false);
            this.AutoExecuteOnStartComputerNames = Helpers.XDocumentHelper.ValueFromAttribute<string>("autoexecOnStartComputerNames", el, string.Empty);
            this.AutoExecuteOnStartUACEnabled = Helpers.XDocumentHelper.ValueFromAttribute<bool>("autoexecOnStartUAC", el, false);
            // The order is only written back when AutoExecuteOnStart is true, so an order saved
            // with autostart off is lost on the next save.
            this.AutoExecuteOnStartOrder = Helpers.XDocumentHelper.ValueFromAttribute<int>("autoexecOnStartOrder", el, 0);

            this.AutoExecuteOnClose = Helpers.XDocumentHelper.ValueFromAttribute<bool>("autoexecOnClose", el, false);
            this.AutoExecuteOnCloseComputerNames = Helpers.XDocumentHelper.ValueFromAttribute<string>("autoexecOnCloseComputerNames", el, string.Empty);
            this.AutoExecuteOnCloseUACEnabled = Helpers.XDocumentHelper.ValueFromAttribute<bool>("autoexecOnCloseUAC", el, false);

            this.IsHided = Helpers.XDocumentHelper.ValueFromAttribute<bool>("hide", el, false);
            // The bool type is inferred from the false default, as with the other flags.
            this.IsBold = Helpers.XDocumentHelper.ValueFromAttribute("style.bold", el, false);
            this.PathIcon = Helpers.XDocumentHelper.ValueFromChildElement("icon", el);
            this.Description = Helpers.XDocumentHelper.ValueFromChildElement("description", el);

            // Read or generate GUID
            this.Guid = Helpers.XDocumentHelper.ValueFromChildElement("guid", el);
            // Older or hand-written XML may lack a guid; a new one is made so that GUID-based
            // equality still tells entities apart.
            if (string.IsNullOrEmpty(this.Guid))
            {
                this.Guid = System.Guid.NewGuid().ToString();
            }
            this.Parent = parent;
            // Parent is set after the XML is read, so AddChild may mark the item hidden or deleted
            // on top of what the XML says.
            this.Parent.AddChild(this);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Validates and stores the XML real drive format (e.g., "D:\" or UNC "\\\\server\\share").
        /// </summary>
        /// <param name="appDrive">Drive string to validate.</param>
        private void InitializeAppDrive(string appDrive)
        {
            // The match is not anchored, so any string containing a letter, a colon and a
            // backslash passes, for example "X D:\". Strings starting with two backslashes are
            // accepted as UNC paths, and "/" as the drive of a Unix file system.
            if (Regex.IsMatch((appDrive.ToUpper()), @"[A-Z]:\\") || appDrive.StartsWith(@"\\") || appDrive == "/")
            {
                this.XmlRealDrive = appDrive.ToUpper();
            }
            else
            {
                // appDrive must not be null; ToUpper would throw before this check is reached.
                throw new Exception("The drive is not in the expected format");
            }
        }

        #endregion

        #region Virtual & Protected Methods

        /// <summary>
        /// Serializes the entity to an XML element for export.
        /// Override in subclasses to add type-specific nodes.
        /// </summary>
        /// <returns>XML element representing this entity.</returns>
        internal virtual XElement GetXmlElementFromInstance()
        {
            // Root element using the class name
            XElement el = new XElement(className);

            // Name and guid are always written; everything that follows is added only when it
            // differs from the default the XML constructor assumes.
            el.Add(new XElement("name", this.Name));
            el.Add(new XElement("guid", this.Guid));

            // Optional elements
            if (this.PathIcon != string.Empty)
            {
                el.Add(new XElement("icon", this.PathIcon));
            }
            if (this.Description != string.Empty)
            {
                el.Add(new XElement("description", this.Description));
            }

            // Autorun attributes
            if (this.AutoExecuteOnStart)
            {
                el.Add(new XAttribute("autoexecOnStart", bool.TrueString));
                // The order is written only together with autoexecOnStart.
                el.Add(new XAttribute("autoexecOnStartOrder", AutoExecuteOnStartOrder));
            }

            if (!string.IsNullOrEmpty(this.AutoExecuteOnStartComputerNames))
            {
                el.Add(new XAttribute("autoexecOnStartComputerNames", this.AutoExecuteOnStartComputerNames));
            }

            if (this.AutoExecuteOnStartUACEnabled)
            {
                el.Add(new XAttribute("autoexecOnStartUAC", bool.TrueString));
            }

            if (this.AutoExecuteOnClose)
            {
                el.Add(new XAttribute("autoexecOnClose", bool.TrueString));
            }

            if (!string.IsNullOrEmpty(this.AutoExecuteOnCloseComputerNames))
            {
                el.Add(new XAttribute("autoexecOnCloseComputerNames", this.AutoExecuteOnCloseComputerNames));
            }

            if (this.AutoExecuteOnCloseUACEnabled)
            {
                el.Add(new XAttribute("autoexecOnCloseUAC", bool.TrueString));
            }

            if (this.IsHided)
            {
                el.Add(new XAttribute("hide", bool.TrueString));
            }

            if (this.IsBold)
            {
                el.Add(new XAttribute("style.bold", bool.TrueString));
            }

            return el;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// This sets only this entity's flag, with no recursion; AddChild uses it to copy a
        /// parent's state onto a child.
        /// </summary>
        public virtual void DeleteToggle(bool isDeleted)
        {
            this.IsDeleted = isDeleted;
        }


        /// <summary>
        /// Marks this entity as deleted (soft delete).
        /// </summary>
        public virtual void Delete()
        {
            this.IsDeleted = true;
        }

        /// <summary>
        /// Restores this entity from deleted status.
        /// </summary>
        public virtual void Undelete()
        {
            this.IsDeleted = false;
        }

        /// <summary>
        /// Marks this entity as hidden.
        /// </summary>
        public virtual void Hide()
        {
            this.IsHided = true;
        }

        /// <summary>
        /// Un-hides this entity.
        /// </summary>
        public virtual void Unhide()
        {
            this.IsHided = false;
        }

        /// <summary>
        /// Moves this entity to the specified index within its current parent.
        /// </summary>
        public void MoveAt(int indexToMove)
        {
            // Indexes outside 0..Count-1 are ignored without error. The range is checked before
            // removal, so the last valid index still works once the list is one shorter.
            if (indexToMove >= this.Parent.ListItems.Count)
                return;
            if (indexToMove < 0)
                return;

            // Removing and re-inserting at the same index moves the item; for example, the item at
            // 0 moved to 2 in a list of 4 ends up third.
            this.Parent.RemoveChild(this);
            this.Parent.AddChild(this, indexToMove);
        }

        /// <summary>
        /// Changes the parent of this entity and reinserts it at the corresponding position in the new parent.
        /// </summary>
        public void ChangeParent(ISyContainer parentDestination)
        {
            int indexPositionParent;

            // Same parent — just reposition at the end
            if (this.Parent == parentDestination)
            {
                // The index is taken before removal, so after removal Count-1 equals the new count
                // and the insert appends at the end.
                indexPositionParent = this.Parent.ListItems.Count - 1;

                this.Parent.RemoveChild(this);
                // AddChild copies the parent's deleted state again and hides the child if the
                // parent is hidden.
                this.Parent.AddChild(this, indexPositionParent);

                return;
            }

            // The entity is removed while Parent still points to the old container, which the
            // lookup below needs.
            this.Parent.RemoveChild(this);

            // Try to place at the position of the old parent in the new one
            indexPositionParent = parentDestination.ListItems.IndexOf(this.Parent as SyBaseEntity);

            if (indexPositionParent < 0)
                indexPositionParent = 0;

            // AddChild copies the new parent's deleted and hidden state onto the entity, but an
            // existing hidden flag is not cleared.
            this.Parent = parentDestination;
            this.Parent.AddChild(this, indexPositionParent);
        }

        /// <summary>
        /// Generates a new GUID, used when cloning to avoid duplicate identifiers.
        /// </summary>
        public void ResetElementForCloning()
        {
            // A clone keeps its source's GUID, so the two compare equal until this is called.
            this.Guid = System.Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Attempts to delete the icon file pointed to by <see cref="PathIcon"/>.
        /// Silently ignores any exception (file may be locked or not exist).
        /// </summary>
        public void DeleteIconFile()
        {
            try
            {
                // An empty or invalid PathIcon throws here, and the exception is swallowed.
                FileInfo fi = new FileInfo(this.PathIcon);
                if (fi.Exists)
                {
                    fi.Delete();
                }
            }
            catch { }
        }

        #endregion

        #region Operator & Other Methods

        /// <summary>
        /// Equality operator based on GUID comparison.
        /// </summary>
        public static bool operator ==(SyBaseEntity b1, SyBaseEntity b2)
        {
            if ((object)b1 == null && (object)b2 == null)
            {
                return true;
            }

            if ((object)b1 == null || (object)b2 == null)
            {
                return false;
            }

            // Two entities with the same GUID are equal even if every other field differs.
            return b1.Guid == b2.Guid;
        }

        /// <summary>
        /// Inequality operator, negation of equality.
        /// </summary>
        public static bool operator !=(SyBaseEntity b1, SyBaseEntity b2)
        {
            return !(b1 == b2);
        }

        /// <summary>
        /// Object.Equals override, delegating to the GUID-based operator.
        /// </summary>
        public override bool Equals(object obj)
        {
            return (this == obj as SyBaseEntity);
        }

        /// <summary>
        /// Hash code based on the GUID, matching the GUID-based equality.
        /// </summary>
        public override int GetHashCode()
        {
            // The hash is GUID-based like equality, so equal entities hash the same in
            // dictionaries and sets.
            return (this.Guid ?? string.Empty).GetHashCode();
        }

        /// <summary>
        /// Returns the entity name if not null.
        /// </summary>
        public override string ToString()
        {
            return this.Name ?? "";
        }

        /// <summary>
        /// Creates a shallow copy of this entity via MemberwiseClone.
        /// Use <see cref="ResetElementForCloning"/> afterward to assign a new GUID.
        /// </summary>
        public object Clone()
        {
            // The copy shares the parent reference and, for containers, the same child list
            // instance.
            return this.MemberwiseClone();
        }

        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Interfaces;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using System.ComponentModel;
using SyMenu.Entities;
using SyMenu.Helpers;

namespace SyMenu.Controls
{
    internal class SyTreeViewV2 : TreeView
    {
        #region private constants fields and so on for handling with custom node treeview, drag and drop and sort
        private const int _PointsBetweenItems = 3;
        private SyTreeNode _CurrentTreeNode = null;
        ImageList imageListDrag = new ImageList();
        private bool _IsSelectedByCode = false;
        private bool _IsInChanging = false;

        // appearance about focus effect
        private Color BackgroundBorderColor = ColorsHelper.BorderActiveColor;
        private Color BackgroundBackColorStart = ColorsFormsHelper.SelectorColor1;
        private Color BackgroundBackColorEnd = ColorsFormsHelper.SelectorColor2;
        // appearance about hot focus effect
        private Color HotBackgroundBorderColor = ColorsHelper.BorderActiveColor;
        private Color HotBackgroundBackColorStart = ColorsFormsHelper.SelectorColor1;
        private Color HotBackgroundBackColorEnd = ColorsFormsHelper.SelectorColor2;
        // appearance about no focus effect
        private Color NoFocusedBackgroundBorderColor = ColorsHelper.BorderActiveColor;
        private Color NoFocusedBackgroundBackColorStart = ColorsFormsHelper.SelectorColor1;
        private Color NoFocusedBackgroundBackColorEnd = ColorsFormsHelper.SelectorColor2;

        private Color TreenodeHidedColor = ColorsHelper.ForeColorDisabled;
        #endregion

        #region public constants fields and so on for handling with custom node treeview, drag and drop and sort
        public delegate void OnChangeCurrentEntity(SyBaseEntity args);
        public event OnChangeCurrentEntity ChangeCurrentEntity;

        public delegate void OnDragginElement(DragDropEffects effect, bool isClonable);
        public event OnDragginElement DraggingElement;

        [DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public SyBaseEntity CurrEntity { get; set; }
        #endregion

        /// <summary>
        /// Background erase is dropped (message turned into 0) so the owner-drawn tree does not
        /// flicker between erase and paint.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
            {
                m.Msg = 0;
            }
            base.WndProc(ref m);
        }

        private const int WM_ERASEBKGND = 0x14;

        #region Constructor
        /// <summary>
        /// This constructor create own drawing control using Custom Drawing
        /// </summary>
        public SyTreeViewV2()
        {
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.HotTracking = true;
            imageListDrag.ColorDepth = ColorDepth.Depth32Bit;
            imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
        }

        /// <summary>
        /// Runs once per type before the first tree is created, so the drag-and-drop setup is ready
        /// before any drag begins.
        /// </summary>
        static SyTreeViewV2()
        {
            WindowsAPIHelper.DragAndDropInitializer();
        }
        #endregion

        #region Draw node
        /// <summary>
        /// Handling how treeview node ar being shown about backcolor and theming
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle Rect = e.Bounds;

            // Nodes outside the visible area can report a zero height; drawing them would create
            // an empty gradient brush.
            if (Rect.Height <= 0)
            {
                return;
            }

            // draw focus evaluate color
            bool IsPlain = true;

            // define text font and color
            Font font = FontHelper.GetSyMenuNormalFont();
            Brush TextBrush = ColorsFormsHelper.ForeColorBrush;
            Color Color1 = this.BackgroundBackColorStart;
            Color Color2 = this.BackgroundBackColorEnd;
            Color BorderColor = this.BackgroundBorderColor;

            if ((e.Node.IsSelected) && this.Focused)
            {
                IsPlain = false;
            }

            if ((IsPlain) && (((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot) || ((e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused)))
            {
                IsPlain = false;
                Color1 = this.HotBackgroundBackColorStart;
                Color2 = this.HotBackgroundBackColorEnd;
                BorderColor = this.HotBackgroundBorderColor;
            }

            if ((IsPlain) && (e.Node.IsSelected) && !this.Focused)
            {
                IsPlain = false;
                Color1 = this.NoFocusedBackgroundBackColorStart;
                Color2 = this.NoFocusedBackgroundBackColorEnd;
                BorderColor = this.NoFocusedBackgroundBorderColor;
            }

            SyBaseEntity oSyBaseEntity = (e.Node as SyTreeNode).SyItem;

            if (oSyBaseEntity.IsHided)
            {
                font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.TreeViewNode, EnumFontAttributes.Hided);
                TextBrush = ColorsFormsHelper.ForeColorDisabledBrush;
            }

            if (oSyBaseEntity.IsBold)
            {
                // A hidden item keeps its hidden font and only gets bold added, so it stays marked
                // as hidden.
                if (oSyBaseEntity.IsHided)
                {
                    font = new Font(font, FontStyle.Bold);
                }
                else
                {
                    font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.TreeViewNode, EnumFontAttributes.Bold);
                }
            }

            if (oSyBaseEntity.IsDeleted)
            {
                font = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.TreeViewNode, EnumFontAttributes.Deleted);
            }

            // NodeFont is set so the control sizes the node's hit area to the font actually used;
            // only when it changes, because setting it repaints the node (under Mono, endlessly).
            if (!font.Equals(e.Node.NodeFont)) e.Node.NodeFont = font;

            // define size neccessary to write text
            SizeF TextSize = e.Graphics.MeasureString(e.Node.Text, font);
            Rectangle newRectangle = Rect;

            // The box is the text width plus 2 pixels, but never under 25; for example an 11 pixel
            // text still gets a 25 pixel wide highlight.
            newRectangle.Size = new Size((int)TextSize.Width + 2, Rect.Height);
            if (newRectangle.Size.Width < 25)
            {
                newRectangle.Size = new Size(25, Rect.Height);
            }
            Rect = newRectangle;

            // checking if there are drawing border and background color
            if (IsPlain == false)
            {
                using (Pen noFocusBorderPen = new Pen(BorderColor))
                {
                    // gradients colors for background effect
                    LinearGradientBrush Brush = new LinearGradientBrush(Rect, Color1, Color2, LinearGradientMode.Vertical);
                    e.Graphics.FillRectangle(Brush, Rect);

                    noFocusBorderPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    Rectangle newRect = Rect;
                    // DrawRectangle draws one pixel wider and taller than its rectangle, so it is
                    // shrunk by one to keep the border inside the filled area.
                    newRect.Size = new Size(newRect.Width - 1, newRect.Height - 1);
                    e.Graphics.DrawRectangle(noFocusBorderPen, newRect);
                }
            }

            // finally paint text in graphic
            StringFormat drawFormat = new StringFormat();
            // Text is shifted down one pixel to centre it vertically inside the highlight.
            newRectangle.Location = new Point(newRectangle.Location.X, newRectangle.Location.Y + 1);
            e.Graphics.DrawString(e.Node.Text, font, TextBrush, newRectangle, drawFormat);
        }
        #endregion

        #region Mouse double click override
        /// <summary>
        /// it will launch item if item isn't an SyLabel or SySeparator or SyFolder by double click on it
        /// </summary>
        /// <param name="e"></param>
        protected override void OnNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseDoubleClick(e);
            try
            {
                SyTreeNode oTreeNode = e.Node as SyTreeNode;
                SyBaseEntity oSyBaseEntity = oTreeNode.SyItem;

                // Separators, labels and containers cannot be launched; any error during launch is
                // swallowed so a double-click never throws.
                if ((oSyBaseEntity is SySeparator) ||
                    (oSyBaseEntity is SyMenu.Libraries.Entities.SyLabel) ||
                    (oSyBaseEntity is SyContainer))
                {
                    return;
                }

                // launch command
                LaunchCommandHelper.LaunchCommand(oSyBaseEntity, EnumSyItemAction.Launch);
            }
            catch
            {
            }
        }
        #endregion

        #region Tree treatment
        /// <summary>
        /// Load XML in treeview and make the object item being visible by its relationship between root node
        /// </summary>
        /// <param name="itemToExpand">Entity to be visible in selected node</param>
        public void LoadTree(SyBaseEntity itemToExpand)
        {
            LoadTree(itemToExpand, true, false);
        }

        /// <summary>
        /// Load XML in treeview and make the object item being visible by its relationship between root node
        /// </summary>
        public void LoadTree()
        {
            LoadTree(null, false, false);
        }

        /// <summary>
        /// Repaint treeview and inform about the current entity
        /// </summary>
        public void RefreshTree()
        {
            Refresh();
            RaiseEventChangeCurrentEntity();
        }

        /// <summary>
        /// Reset treeview from XML location. Useful to back before changes
        /// </summary>
        public void Reset()
        {
            SyItemsService.DeserializeXml();
            LoadTree();
        }

        /// <summary>
        /// Serialize in XML with updated information after doing changes into treeview structure. Take care of reloading structure form to recovery location in treeview
        /// </summary>
        public void Save(bool reloadForm)
        {
            // Before reloading, selection moves to the nearest container that is not deleted, so
            // the reload does not try to reselect a deleted entity.
            if (reloadForm)
            {
                // if is null or is an entity which is deleted, probably are trying to save entity deleted so take care about it
                if ((CurrEntity == null) || (CurrEntity.IsDeleted == true))
                {
                    MoveCurrentNodeUpToFirstValidParent();
                }

                // Expansion is read before serialising because LoadTree clears the nodes.
                bool expand = (this.SelectedNode != null) && (this.SelectedNode.IsExpanded);
                SyItemsService.SerializeXml();
                LoadTree(CurrEntity, expand, false);
            }
            else
            {
                SyItemsService.SerializeXml();
            }

        }

        /// <summary>
        /// Select root node
        /// </summary>
        public void SelectRootNode()
        {
            SelectedNode = null;
            RaiseEventChangeCurrentEntity();
        }

        /// <summary>
        /// Search a gui node and a iteam by its GUID and set it to select node
        /// </summary>
        /// <param name="name">Name of item. This item searchs including replacements char which can't use into file name</param>
        /// <param name="guid">GUID of item. This item is a guid value which is including into configuration xml file</param>
        /// <returns>True if found entity</returns>
        public bool SelectNodeByGuid(string name, string guid)
        {
            SelectedNode = FindNodeByGuid(name, guid);
            return (SelectedNode != null);
        }

        /// <summary>
        /// Search a gui node and a iteam by its GUID
        /// </summary>
        /// <param name="name">Name of item. This item searchs including replacements char which can't use into file name</param>
        /// <param name="guid">GUID of item. This item is a guid value which is including into configuration xml file</param>
        /// <returns>True if found entity</returns>
        public TreeNode FindNodeByGuid(string name, string guid)
        {
            // Nodes.Find matches the node Name key, so a name match alone is not enough; the GUID
            // picks the right one among duplicates.
            if ((name == string.Empty) || (guid == string.Empty))
            {
                return null;
            }

            TreeNode[] Nodes = this.Nodes.Find(name, true);

            for (int p = 0; p < Nodes.Length; ++p)
            {
                if (((Nodes[p] as SyTreeNode).SyItem).Guid == guid)
                {
                    return Nodes[p];
                }
            }

            return null;
        }

        /// <summary>
        /// Change name of item selected node
        /// </summary>
        /// <param name="name">Name new of selected node</param>
        public void ChangeCurrentEntityName(string name)
        {
            // The comparison uses the trimmed name but the untrimmed name is stored, so
            // surrounding spaces alone do not cause a repaint.
            if ((SelectedNode != null) && (SelectedNode.Text != name.Trim()))
            {
                BeginUpdate();
                SelectedNode.Text = name;
                EndUpdate();
                return;
            }
        }

        /// <summary>
        /// Change the selected node
        /// </summary>
        /// <param name="e">Arguments take which node are being changed (old node) and which item will be selected without selected it (new node)</param>
        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Selection changes are blocked while OnAfterSelect runs, so a handler reacting to
            // ChangeCurrentEntity cannot start a nested selection change.
            if (_IsInChanging)
            {
                e.Cancel = true;
                return;
            }

            base.OnBeforeSelect(e);
        }

        /// <summary>
        /// Raise event to inform other components that item is being selected by new selected node
        /// </summary>
        /// <param name="e">Old Node (no selected yet) and new node will being selected</param>
        protected sealed override void OnAfterSelect(TreeViewEventArgs e)
        {
            // The flag is cleared only after base handlers return, covering the whole after-select
            // handling.
            _IsInChanging = true;

            if (!_IsSelectedByCode)
            {
                RaiseEventChangeCurrentEntity();
            }

            base.OnAfterSelect(e);

            _IsInChanging = false;
        }

        /// <summary>
        /// Climbs from _CurrentTreeNode to the first ancestor that is a container and not deleted;
        /// if none is found, the selection becomes null, which stands for the root.
        /// </summary>
        public void MoveCurrentNodeUpToFirstValidParent()
        {
            if (this.SelectedNode != null)
            {
                SyTreeNode currNode = _CurrentTreeNode;
                while ((currNode != null) && ((currNode.SyItem.IsDeleted) || (!(currNode.SyItem is ISyContainer))))
                {
                    currNode = (SyTreeNode)currNode.Parent;
                }
                this.SelectedNode = currNode;
                this.RaiseEventChangeCurrentEntity();
            }
        }

        #endregion

        #region Extra node's actions
        /// <summary>
        /// Create new items from files of the file system inside the current container (or root)
        /// </summary>
        /// <param name="fullPathList">Full paths of files to import</param>
        public void ImportNewNodesFromFileSystem(List<string> fullPathList)
        {
            // The current entity is used when it is a container; otherwise new items go to the
            // root.
            ISyContainer parentContainer = ((CurrEntity != null) && (CurrEntity is ISyContainer)) ? CurrEntity as ISyContainer : SyRootService.Instance;

            foreach (string fullPath in fullPathList)
            {
                try
                {
                    string name = Path.GetFileNameWithoutExtension(fullPath);
                    string extension = Path.GetExtension(fullPath).ToLower();
                    string commandPath = fullPath;

                    // paths on the application drive are stored as relative paths
                    if (string.Compare(ConfigurationHelper.AppDrive, fullPath.Substring(0, ConfigurationHelper.AppDrive.Length)) == 0)
                    {
                        commandPath = ConfigurationHelper.RelativePathEncodeSyMenuBase(fullPath);
                    }

                    switch (extension)
                    {
                        // Only these four extensions create items; any other file is ignored.
                        // Creating an entity with the container in the constructor is what adds it
                        // to the menu.
                        case ".exe":
                        case ".jar":
                            SyIcon icon = AppIconService.Instance.ExtractIconFromFile(fullPath, AppIconService.Instance.Default);
                            new SyProgramCmd(parentContainer, ConfigurationHelper.AppDrive, name, commandPath, ConfigurationHelper.RelativePathEncodeSyMenuBase(icon.FilePathIcon), string.Empty);
                            break;
                        case ".cmd":
                        case ".bat":
                            new SyWinCmd(parentContainer, ConfigurationHelper.AppDrive, name, commandPath, string.Empty, string.Empty);
                            break;
                    }
                }
                catch
                {
                }
            }

            // The root is reloaded without a target; a container is reloaded with itself selected
            // and expanded so the imported items show.
            if (ReferenceEquals(parentContainer, SyRootService.Instance))
            {
                LoadTree();
            }
            else
            {
                LoadTree(CurrEntity, true, false);
            }
        }

        /// <summary>
        /// Add a new node to current selecte node
        /// </summary>
        /// <param name="entity">Item to be included in new node</param>
        public void AddNewNodeToCurrentSelectedNode(SyBaseEntity entity)
        {
            if ((entity is SySeparator) || (entity is SyMenu.Libraries.Entities.SyLabel))
            {
                if (entity is SySeparator)
                {
                    // Every node appends a new image and uses the last index, so the image list
                    // grows with each add or reload.
                    AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Separator);
                }
                else
                {
                    AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Label);
                }
            }
            else
            {
                AppIconService.ImageTreeView.Images.Add(entity.GetIconItem().IconObject);
            }

            TreeNode NewNode = new SyTreeNode(entity, entity.Name, AppIconService.ImageTreeView.Images.Count - 1);

            TreeNode CurrNode = this.SelectedNode;

            BeginUpdate();
            if (CurrNode == null)
            {
                Nodes.Add(NewNode);
            }
            else
            {
                // A new item goes into the selected container, or next to a selected non-container
                // inside the same parent.
                if ((CurrNode as SyTreeNode).SyItem is ISyContainer)
                {
                    // add into folder
                    CurrNode.Nodes.Add(NewNode);
                }
                else
                {
                    if (CurrNode.Parent == null)
                    {
                        // add into root node
                        Nodes.Add(NewNode);
                    }
                    else
                    {
                        CurrNode.Parent.Nodes.Add(NewNode);
                    }
                }
            }
            this.SelectedNode = NewNode;
            EndUpdate();

            this.SelectedNode.EnsureVisible();
            RaiseEventChangeCurrentEntity();
        }

        /// <summary>
        /// Delete selected node
        /// </summary>
        public void DeleteCurrentNode()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            CurrEntity.Delete();
            RefreshTree();

        }

        /// <summary>
        /// Clone selected node in a exactly new node like itself
        /// </summary>
        public void CloneCurrentNode()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            bool isExpanded = false;

            List<SyBaseEntity> ListItems = CurrEntity.Parent.ListItems;
            int index = ListItems.FindIndex(currItem => currItem == CurrEntity);

            try
            {
                // clone entity and set new entity like a first entity of copies
                SyBaseEntity newEntity = CurrEntity.Clone() as SyBaseEntity;
                newEntity.ResetElementForCloning();
                newEntity.Name = LangHelper.FormConfiguration_Copy + newEntity.Name;
                ListItems.Insert(index + 1, newEntity);
                LoadTree(CurrEntity, isExpanded, false);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Hide current node
        /// </summary>
        public void HideCurrentNode()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            CurrEntity.Hide();
            Refresh();
        }

        /// <summary>
        /// Undelete current node and its parent. This action like restore an item previously deleted in same location
        /// </summary>
        public void UndeleteNode()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            // An item is restored only when its parent is the root or is not deleted itself, so no
            // live item ends up under a deleted folder.
            if ((CurrEntity.Parent is SyRootItem) || (!(CurrEntity.Parent as SyBaseEntity).IsDeleted))
            {
                CurrEntity.Undelete();
            }
            Refresh();
        }

        /// <summary>
        /// Unhide current node and its parent
        /// </summary>
        public void UnhideNode()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            // Same rule as undelete: an item is unhidden only when its parent is not hidden.
            if ((CurrEntity.Parent is SyRootItem) || (!(CurrEntity.Parent as SyBaseEntity).IsHided))
            {
                CurrEntity.Unhide();
            }
            Refresh();
        }

        /// <summary>
        /// Move current node up level, this item will be close parent item of current selected node
        /// </summary>
        public void MoveCurrentNodeUpLevel()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            bool isExpanded = false;

            ISyContainer CurrParent = CurrEntity.Parent;
            // if current parent is root means no motion is able
            if (CurrParent is SyRootItem) return;

            // These values are read but never used by the move below.
            string GuidBeforeContainer = (this.SelectedNode.Parent as SyTreeNode).SyItem.Guid;
            string NameBeforeContainer = this.SelectedNode.Parent.Name;

            ISyContainer NewParent = (CurrParent as SyBaseEntity).Parent;

            CurrEntity.ChangeParent(NewParent);
            LoadTree(CurrEntity, isExpanded, false);
        }

        /// <summary>
        /// Move current node inside sibling folder which is next by element
        /// </summary>
        public void MoveCurrentNodeInsideSiblingFolder()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            bool isExpanded = false;

            List<SyBaseEntity> ListItems = CurrEntity.Parent.ListItems;
            int index = ListItems.FindIndex(currItem => currItem == CurrEntity);

            // FindIndex never returns Count, so the last item still reaches index + 1, which
            // throws and is swallowed by the catch below.
            if (ListItems.Count == index) return;

            // inside folder is only if sibling element is a folder
            try
            {

                // The move happens only when the next sibling is a container.
                if (ListItems[index + 1] is SyContainer oSyContainer)
                {
                    CurrEntity.ChangeParent(oSyContainer);
                    LoadTree(CurrEntity, isExpanded, false);
                }

            }
            catch { }

        }

        public void MoveCurrentNodeUp()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            bool isExpanded = false;

            List<SyBaseEntity> ListItems = CurrEntity.Parent.ListItems;
            int index = ListItems.FindIndex(currItem => currItem == CurrEntity);

            // The first item cannot move up; the move works on the model list and then rebuilds
            // the tree.
            if (index > 0)
            {
                try
                {
                    ListItems.RemoveAt(index);
                    ListItems.Insert(index - 1, CurrEntity);

                    LoadTree(CurrEntity, isExpanded, false);
                }
                catch { }
            }

        }

        public void MoveCurrentNodeDown()
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity == null) return;

            bool isExpanded = false;

            List<SyBaseEntity> ListItems = CurrEntity.Parent.ListItems;
            int index = ListItems.FindIndex(currItem => currItem == CurrEntity);

            if (index < ListItems.Count - 1)
            {
                try
                {
                    ListItems.RemoveAt(index);
                    ListItems.Insert(index + 1, CurrEntity);

                    LoadTree(CurrEntity, isExpanded, false);

                }
                catch { }
            }

        }

        private bool IsCurrentEntityExpanded()
        {
            bool isExpanded = false;

            if (CurrEntity != null)
            {
                TreeNode CurrNode = FindNodeByGuid(CurrEntity.Name, CurrEntity.Guid);
                isExpanded = CurrNode.IsExpanded;
            }

            return isExpanded;
        }

        public void OrderItemAZ()
        {
            OrderItem(true);
        }

        public void OrderItemZA()
        {
            OrderItem(false);
        }

        /// <summary>
        /// Sorts the children of the selected container or, with nothing selected, the root; a
        /// selected non-container does nothing.
        /// </summary>
        private void OrderItem(bool isAZ)
        {
            // si no hay un elemento seleccionado, no se hace nada
            if (CurrEntity != null)
            {
                if (!(CurrEntity is ISyContainer))
                    return;
            }

            ISyContainer oParent = (CurrEntity == null) ? SyRootService.Instance : CurrEntity as ISyContainer;

            if (isAZ)
            {
                oParent.SortItemAsc();
            }
            else
            {
                oParent.SortItemDesc();
            }

            LoadTree(CurrEntity);
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Builds every node recursively and records in _CurrentTreeNode the node of the entity
        /// that should stay visible.
        /// </summary>
        private TreeNode[] RecursiveLoadChildren(ISyContainer parentSyContainer, SyBaseEntity ensuredVisibilityEntity)
        {
            List<TreeNode> nodes = new List<TreeNode>(100);

            foreach (SyBaseEntity currIteam in parentSyContainer.ListItems)
            {

                if ((currIteam is SySeparator) || (currIteam is SyMenu.Libraries.Entities.SyLabel))
                {
                    if (currIteam is SySeparator)
                    {
                        AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Separator);
                    }
                    else
                    {
                        AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Label);
                    }
                }
                else
                {
                    AppIconService.ImageTreeView.Images.Add(currIteam.GetIconItem().IconObject);
                }
                SyTreeNode oTreeNode = new SyTreeNode(currIteam, currIteam.Name, AppIconService.ImageTreeView.Images.Count - 1);

                if (oTreeNode.SyItem == ensuredVisibilityEntity)
                    _CurrentTreeNode = oTreeNode;

                if ((currIteam is SyContainer) && ((currIteam as SyContainer).HasChild))
                {
                    // If node has childs, recursively create all child nodes
                    oTreeNode.Nodes.AddRange(RecursiveLoadChildren((currIteam as SyContainer), ensuredVisibilityEntity));
                }

                nodes.Add(oTreeNode);
            }

            return nodes.ToArray();
        }

        /// <summary>
        /// Syncs _CurrentTreeNode and CurrEntity with the selection before notifying; the event is
        /// raised without a null check, so a subscriber must already be attached.
        /// </summary>
        private void RaiseEventChangeCurrentEntity()
        {
            _CurrentTreeNode = (SyTreeNode)this.SelectedNode;

            CurrEntity = (_CurrentTreeNode == null) ? null : _CurrentTreeNode.SyItem;

            ChangeCurrentEntity(CurrEntity);
        }

        /// <summary>
        /// Rebuilds the whole tree from the model and reselects, by name and GUID, the given entity
        /// or else the previous selection. It returns true only when a given entity was found.
        /// </summary>
        private bool LoadTree(SyBaseEntity ensuredVisibilityEntity, bool expand, bool layoutAlreadySuspended)
        {
            if (!layoutAlreadySuspended) WindowsAPIHelper.SuspendLayoutAPI(this);
            // CurrEntity is cleared so it does not keep pointing at an entity from the old nodes;
            // it is set again by selection or by the event below.
            CurrEntity = null;

            string currNameNode = string.Empty;
            string currGuidNode = string.Empty;

            if (ensuredVisibilityEntity != null)
            {
                currNameNode = ensuredVisibilityEntity.Name;
                currGuidNode = ensuredVisibilityEntity.Guid;
            }

            // Name and GUID are taken from the old selection before Nodes.Clear destroys it.
            if (string.IsNullOrEmpty(currGuidNode) && (this.SelectedNode != null))
            {
                currNameNode = this.SelectedNode.Name;
                currGuidNode = (this.SelectedNode as SyTreeNode).SyItem.Guid;
            }

            this.Nodes.Clear();

            this.ImageList = AppIconService.ImageTreeView;

            this.Nodes.AddRange(RecursiveLoadChildren(SyRootService.Instance, ensuredVisibilityEntity));

            bool isEnsureVisibility = SelectNodeByGuid(currNameNode, currGuidNode);

            if (ensuredVisibilityEntity == null)
            {
                isEnsureVisibility = false;
            }

            if ((SelectedNode != null) && (expand))
            {
                SelectedNode.Expand();
            }

            // With nothing reselected, OnAfterSelect never fires, so listeners are told about the
            // empty selection here.
            if (SelectedNode == null)
            {
                RaiseEventChangeCurrentEntity();
            }

            if (!layoutAlreadySuspended) WindowsAPIHelper.ResumeLayoutAPI(this);
            return isEnsureVisibility;
        }

        #endregion

        #region Manage drag and drop functions
        /// <summary>
        /// Custom cursors are used only for effects other than None, Copy and Move (for example
        /// Link from external drops).
        /// </summary>
        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            switch (e.Effect)
            {
                case DragDropEffects.None:
                case DragDropEffects.Copy:
                case DragDropEffects.Move:
                    e.UseDefaultCursors = true;
                    return;
            }
            e.UseDefaultCursors = false;
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Builds a drag image of at most 256 pixels wide holding the 16x16 icon and the text, then
        /// runs a modal DoDragDrop between ImageList_BeginDrag and ImageList_EndDrag.
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            try
            {
                SyTreeNode nodes = e.Item as SyTreeNode;
                Size dragSize = new Size(nodes.Bounds.Width + Indent, nodes.Bounds.Height);
                if (dragSize.Width > 256)
                {
                    dragSize.Width = 256;
                }

                // The dragged node is selected first so CurrEntity and the highlight follow the
                // item being moved.
                SelectedNode = nodes;

                imageListDrag.Images.Clear();
                imageListDrag.ImageSize = dragSize;

                Bitmap alphaImage = new Bitmap(dragSize.Width, dragSize.Height);
                Graphics oGraph = Graphics.FromImage(alphaImage);

                oGraph.DrawImage(ImageObjectHelper.ToBitmapSafe(nodes.SyItem.GetIconItem().IconObject), 0, 0, 16, 16);
                oGraph.DrawString(nodes.Text, this.Font, new SolidBrush(this.ForeColor), this.Indent, 1);

                imageListDrag.Images.Add(alphaImage);

                Point p = nodes.Bounds.Location;
                int offsetx = p.X + this.Indent - nodes.Bounds.Left;
                int offsety = p.Y - nodes.Bounds.Top + 13;

                //If we are able to create the ImageList then Do The actual Drag
                if (WindowsAPI.ImageList_BeginDrag(imageListDrag.Handle, 0, offsetx, offsety))
                {
                    DragDropEffects dragResult = this.DoDragDrop(nodes, DragDropEffects.Copy | DragDropEffects.Move);
                    WindowsAPI.ImageList_EndDrag();
                    if (dragResult == DragDropEffects.None)
                    {
                        _IsSelectedByCode = true;
                        SelectedNode = nodes;
                        _IsSelectedByCode = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// External files or links are accepted as Copy; for internal drags only the drag image is
        /// shown and the effect is left to OnDragOver.
        /// </summary>
        protected override void OnDragEnter(DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("UniformResourceLocator"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                WindowsAPI.ImageList_DragEnter(this.Handle, e.X - 5, e.Y - 5);
            }
        }

        /// <summary>
        /// Auto-scrolls near the edges, works out the target slot with the same edge rules as
        /// OnDragDrop, and tells listeners the chosen effect.
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            DragDropEffects dragdropeffect = DragDropEffects.None;
            Point formP = PointToClient(new Point(e.X, e.Y));

            if (this.Nodes.Count > 1)
            {
                // WM_ERASEBKGND (20) is reused here as a 20 pixel edge band; 0x115 is WM_VSCROLL,
                // with 1 scrolling one line down and 0 one line up.
                if (formP.Y + WM_ERASEBKGND > this.Height)
                {
                    if (!this.Nodes[this.Nodes.Count - 1].IsVisible)
                    {
                        WindowsAPI.SendMessage(this.Handle, 0x115, 1, 0);
                        Refresh();
                    }
                }
                if (formP.Y < WM_ERASEBKGND)
                {
                    if (!this.Nodes[0].IsVisible)
                    {
                        WindowsAPI.SendMessage(this.Handle, 0x115, 0, 0);
                        Refresh();
                    }
                }
            }

            SyTreeNode selectedNode = this.GetNodeAt(formP) as SyTreeNode;
            SyTreeNode treeNode = (SyTreeNode)e.Data.GetData(typeof(SyTreeNode));

            if (selectedNode != null)
            {
                // Get y position of the node you're hovering over.
                if ((treeNode == null) || (!DragAndDropContainerIntoItself(treeNode, selectedNode)))
                {

                    Point selectedNodeScreenPoint = selectedNode.Bounds.Location;

                    // These edge tests mirror OnDragDrop: on an edge the highlight is cleared,
                    // because the drop will land between nodes rather than on one.
                    if (!(selectedNodeScreenPoint.Y + _PointsBetweenItems < formP.Y))
                    {
                        selectedNode = null; // pointer is on the upper edge of the node
                    }
                    if ((selectedNode != null) && (selectedNodeScreenPoint.Y + (selectedNode.Bounds.Height - _PointsBetweenItems) <= formP.Y) && (selectedNode.IsExpanded == false))
                    {
                        selectedNode = null; // pointer is on the lower edge of a collapsed node
                    }
                }
            }

            WindowsAPI.ImageList_DragMove(formP.X, formP.Y);

            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("UniformResourceLocator"))
            {

                if (Bounds.Contains(Location))
                {
                    dragdropeffect = DragDropEffects.Link;
                }

            }
            else if (treeNode != null)
            {

                // Get guid of item from source node
                string srcGuid = treeNode.SyItem.Guid;

                if (Bounds.Contains(Location))
                {
                    // Ctrl copies only non-containers; a container is always moved.
                    if ((Control.ModifierKeys == Keys.Control) && (!(treeNode.SyItem is ISyContainer)))
                        dragdropeffect = DragDropEffects.Copy;
                    else
                        dragdropeffect = DragDropEffects.Move;
                }

                if (selectedNode != null)
                {
                    // If drag over source node then canot be drag
                    if (((selectedNode as SyTreeNode).SyItem).Guid == srcGuid)
                    {
                        dragdropeffect = DragDropEffects.None;
                    }

                    if ((treeNode.SyItem is SyContainer) && (DragAndDropContainerIntoItself(treeNode, selectedNode)))
                    {
                        dragdropeffect = DragDropEffects.None;
                    }
                }

            }
            // The drag image is hidden while the highlight changes so it is not painted over;
            // _IsSelectedByCode stops OnAfterSelect from raising ChangeCurrentEntity for each
            // hovered node.
            WindowsAPI.ImageList_DragShowNolock(false);
            _IsSelectedByCode = true;
            SelectedNode = selectedNode;
            _IsSelectedByCode = false;
            WindowsAPI.ImageList_DragShowNolock(true);

            if (DraggingElement != null)
            {
                bool clonable = (treeNode != null && !(treeNode.SyItem is SyContainer));
                e.Effect = dragdropeffect;
                DraggingElement(dragdropeffect, clonable);
            }

        }

        /// <summary>
        /// Handles both external drops (files or links, with no SyTreeNode in the data) and
        /// internal drags; the entity comes from DragAndDropExtractorHelper, and a null result
        /// aborts before any change.
        /// </summary>
        protected override void OnDragDrop(DragEventArgs e)
        {
            // Scroll position is captured before the tree is rebuilt so the view can be restored
            // near it after an external drop or a clone.
            int indexScroll = WindowsAPI.GetScrollPos(this.Handle, 0);
            bool moveCursorScreen = false;

            // No SyTreeNode in the data means the drop came from outside the tree, so the new node
            // must be scrolled into view afterwards.
            if (e.Data.GetData(typeof(SyTreeNode)) == null)
            {
                moveCursorScreen = true;
            }

            SyBaseEntity newMovedClonedEntity = DragAndDropExtractorHelper.ExtractSyEntityFromDropData(e);
            if (newMovedClonedEntity == null)
            {
                return;
            }

            // which node is being eralied
            Point formP = PointToClient(new Point(e.X, e.Y));
            bool isAlteredNode = false;
            SyTreeNode selectedNode = (SyTreeNode)GetNodeAt(formP);

            // get node from source data
            SyTreeNode sourceNode = (SyTreeNode)e.Data.GetData(typeof(SyTreeNode));

            // prepare values to work aboart new parent item and its index item into new parent
            ISyContainer newParentSyContainer = SyRootService.Instance;
            SyTreeNode newParentNode = null;
            int? newPositionIndex = null;

            if (selectedNode != null)
            {
                // new parent node is destination container
                if (selectedNode.SyItem is SyContainer)
                {
                    newParentSyContainer = selectedNode.SyItem as ISyContainer;
                    newParentNode = selectedNode;
                }
                else
                {
                    // otherwise new parent is parent of destination container and new position index is after destination container
                    newParentSyContainer = selectedNode.SyItem.Parent;
                    newParentNode = selectedNode.Parent as SyTreeNode;
                    // Dropping on the middle of a non-container places the item at that node's
                    // index in its parent, ahead of it.
                    newPositionIndex = selectedNode.Index;
                }

                // just inform Source node (sourceNode) will by place on before of destination node (selectedNode). It will changing isAlteresNode value; so the order is important
                Point destPointLoc = selectedNode.Bounds.Location;

                // if position of dragging is on the upper edge of destination node, the new index will be the index of destination node inside its parent
                if (!(destPointLoc.Y + _PointsBetweenItems < formP.Y))
                {
                    newParentSyContainer = selectedNode.SyItem.Parent;
                    newParentNode = selectedNode.Parent as SyTreeNode;
                    newPositionIndex = selectedNode.Index;
                    isAlteredNode = true;
                }

                // if the destination node is collapsed and the position of drag is on its lower edge, the element goes right after destination node
                if ((isAlteredNode == false) && (destPointLoc.Y + (selectedNode.Bounds.Height - _PointsBetweenItems) <= formP.Y) && (selectedNode.IsExpanded == false))
                {
                    newParentSyContainer = selectedNode.SyItem.Parent;
                    newParentNode = selectedNode.Parent as SyTreeNode;
                    newPositionIndex = (selectedNode.Index + 1);
                    isAlteredNode = true;
                }
            }

            // don't allow drag a container in its own item and its childs
            if ((isAlteredNode == false) && (sourceNode != null) && (selectedNode != null) && (sourceNode.SyItem is SyContainer))
            {
                if ((e.Effect != DragDropEffects.Copy) && (DragAndDropContainerIntoItself(sourceNode, selectedNode)))
                {
                    return; // No Drop on own child nodes
                }
            }

            BeginUpdate();
            if (sourceNode != null)
            {

                switch (e.Effect)
                {

                    case DragDropEffects.Move: // moving item
                        if (selectedNode != null)
                        {
                            // The target index is taken before the source node is detached; if
                            // removing the source shifts the target up, the insert index is
                            // decreased by one to keep the same visual slot.
                            int oldSourceNodeIndex = selectedNode.Index;
                            sourceNode.Remove();

                            if (selectedNode.Index < oldSourceNodeIndex)
                            {
                                // newPositionIndex may be null here (drop on a container);
                                // decrementing a null int? leaves it null.
                                newPositionIndex--;
                            }
                        }
                        else
                        {
                            sourceNode.Remove(); // append this item at last of tree
                        }
                        break;
                    // Any effect other than Move clones; sourceNode is set to null so the tree is
                    // rebuilt from the entity model instead of reinserting a UI node.
                    default: // cloning node
                        moveCursorScreen = true;
                        // clone entity and set new entity like a first entity of copies
                        newMovedClonedEntity = sourceNode.SyItem.Clone() as SyBaseEntity;
                        // address to the new node original node
                        sourceNode = null;
                        newMovedClonedEntity.ResetElementForCloning();
                        newMovedClonedEntity.Name = LangHelper.FormConfiguration_Copy + newMovedClonedEntity.Name;

                        // new position of cloned node will be where it was its origin
                        if (!newPositionIndex.HasValue)
                        {
                            newPositionIndex = 0;
                        }
                        break;

                }

            }

            // The entity model is updated first; the tree nodes are then either rebuilt or moved
            // by hand to match it.
            newMovedClonedEntity.ChangeParent(newParentSyContainer);

            if (newPositionIndex != null)
                newMovedClonedEntity.MoveAt((int)newPositionIndex);

            if (sourceNode == null)
            {
                // Layout was not suspended here, but BeginUpdate is active; passing true skips the
                // extra suspend/resume pair inside LoadTree.
                LoadTree(newMovedClonedEntity, true, true);
            }
            else
            {
                if (newParentNode == null)
                {
                    if (newPositionIndex != null)
                    {
                        Nodes.Insert((int)newPositionIndex, sourceNode);
                    }
                    else
                    {
                        Nodes.Add(sourceNode);
                    }
                }
                else
                {
                    // Moving into a container without an explicit position inserts at index 0,
                    // matching the clone case.
                    if (newPositionIndex == null)
                    {
                        newPositionIndex = 0;
                    }
                    newParentNode.Nodes.Insert((int)newPositionIndex, sourceNode);
                }

                SelectedNode = sourceNode;
            }
            EndUpdate();

            if (moveCursorScreen && SelectedNode != null)
            {
                SelectedNode.EnsureVisible();
                // The offset subtracts WM_ERASEBKGND (0x14 = 20) from the saved scroll position,
                // reusing that constant as a plain number.
                WindowsAPI.SetScrollPos(this.Handle, 0, indexScroll - WM_ERASEBKGND, true);
            }

            if (DraggingElement != null)
            {
                // Passing None signals that dragging ended; the flag says whether the dropped item
                // could be cloned (containers cannot).
                DraggingElement(DragDropEffects.None, !(newMovedClonedEntity is SyContainer));
            }

        }

        /// <summary>
        /// Walks from destinationNode up through its parents; returns true if sourceNode is the
        /// destination or one of its ancestors, which would make a container its own descendant.
        /// Non-containers always return false.
        /// </summary>
        private bool DragAndDropContainerIntoItself(SyTreeNode sourceNode, SyTreeNode destinationNode)
        {
            // It is returned if it's found the sourceNode into RecursionSyTreeNode which is a destinationNode
            // that is used to inform it can't make drag and drop
            bool isItself = false;

            if (sourceNode.SyItem is SyContainer)
            {
                // set a new RecursionSyTreeNode to analyze
                AppDelegateGraphicalObjects.RecursionSyTreeNodeDelegateVoid recTree = null;
                recTree = (treenode) =>
                {
                    // description way to find
                    if (treenode == sourceNode)
                    {
                        isItself = true;
                        return;
                    }

                    // next step is a loop between all backtracking nodes (from destinationNode into root)
                    if (treenode.Parent != null)
                    {
                        recTree(treenode.Parent as SyTreeNode);
                    }
                };

                // let's go for it
                recTree(destinationNode);
            }

            return isItself;
        }

        #endregion

    }
}

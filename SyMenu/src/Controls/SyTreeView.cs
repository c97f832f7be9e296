/*
 * Shows the menu's item tree (entities under SyRootService.Instance) in a WinForms tree view,
 * draws each node's label itself, and turns user actions such as adding, deleting, hiding,
 * sorting, moving up a level and drag and drop into changes on that entity model. Most actions
 * change the model first and then rebuild every node through LoadTree and RecursiveLoadChildren,
 * which reselects a node by name and guid. The selection is shared through SelectedNode,
 * _CurrentTreeNode and CurrEntity, and RaiseEventChangeCurrentEntity syncs them and announces the
 * result through ChangeCurrentEntity. Dragging runs OnItemDrag, then OnDragEnter and repeated
 * OnDragOver for feedback, then OnDragDrop, which applies a move, a copy, or an import of a
 * dropped file, folder or URL.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using SyMenu.Entities;
using SyMenu.Helpers;
using SyMenu.Interfaces;
using SyMenu.Services;
using SyMenu.Windows;

namespace SyMenu.Controls
{
    class SyTreeView : TreeView
    {
        #region CONST
        /// <summary>
        /// Height in pixels of the band at the top and the bottom of a node that counts as "between
        /// nodes" during drag and drop. For a node at Y=40 with height 16, pointer Y up to 43 is
        /// the upper band and Y from 53 is the lower band.
        /// </summary>
        private const Int32 _PointsBetweenItems = 3;
        /// <summary>
        /// Value of the Windows erase-background message, which WndProc answers itself.
        /// </summary>
        private const Int32 WM_ERASEBKGND = 20;
        #endregion CONST

        #region PROPERTIES / ATTRIBUTES

        /// <summary>
        /// Entity of the current node, set only by RaiseEventChangeCurrentEntity and cleared by
        /// LoadTree; null makes OrderItem and ImportNewNodesFromFileSystem work on the root.
        /// </summary>
        public SyBaseEntity CurrEntity { get; set; }

        #endregion PROPERTIES / ATTRIBUTES


        #region EVENTS

        public delegate void OnChangeCurrentEntity(SyBaseEntity args);
        /// <summary>
        /// Raised by RaiseEventChangeCurrentEntity with the new CurrEntity, which can be null when
        /// nothing is selected.
        /// </summary>
        public event OnChangeCurrentEntity ChangeCurrentEntity;
        public delegate void OnDragginElement(DragDropEffects effect, Boolean isClonable);
        /// <summary>
        /// Raised on every OnDragOver with the chosen effect and whether the dragged item may be
        /// copied, and once after a drop with DragDropEffects.None.
        /// </summary>
        public event OnDragginElement DraggingElement;

        #endregion EVENTS


        #region VARIABLES

        /// <summary>
        /// Holds the single bitmap of the node being dragged; OnItemDrag rebuilds it and hands its
        /// handle to ImageList_BeginDrag.
        /// </summary>
        readonly ImageList imageListDrag = new ImageList();
        /// <summary>
        /// Node treated as current: set from SelectedNode by RaiseEventChangeCurrentEntity, or by
        /// RecursiveLoadChildren when it builds the node of the entity to reveal;
        /// MoveCurrentNodeUpToFirstValidParent starts its walk here.
        /// </summary>
        private SyTreeNode _CurrentTreeNode = null;
        /// <summary>
        /// True only while OnAfterSelect runs, so OnBeforeSelect cancels any selection change made
        /// by ChangeCurrentEntity handlers during that time.
        /// </summary>
        private bool _IsInChanging = false;
        /// <summary>
        /// Set around the hover selection in OnDragOver so OnAfterSelect does not raise
        /// ChangeCurrentEntity for every node the pointer passes.
        /// </summary>
        private bool _IsSelectedByCode = false;


        // Node colours
        Color BackgroundBorderColor = Color.FromArgb(132, 172, 221);
        /// <summary>
        /// Each scheme has a gradient start and end colour (top to bottom) and a border colour;
        /// this one is for the selected node while the control has focus.
        /// </summary>
        Color BackgroundBackColorStart = Color.FromArgb(235, 244, 254);
        Color BackgroundBackColorEnd = Color.FromArgb(207, 228, 254);

        /// <summary>
        /// Scheme for a node that is hot-tracked or has the focus state but is not the focused
        /// selection.
        /// </summary>
        Color HotBackgroundBorderColor = Color.FromArgb(188, 218, 255);
        Color HotBackgroundBackColorStart = Color.FromArgb(252, 253, 255);
        Color HotBackgroundBackColorEnd = Color.FromArgb(239, 246, 255);
        
        /// <summary>
        /// Scheme for the selected node while the control does not have focus.
        /// </summary>
        Color NoFocusedBackgroundBorderColor = Color.FromArgb(175, 175, 175);
        Color NoFocusedBackgroundBackColorStart = Color.FromArgb(240, 240, 240);
        Color NoFocusedBackgroundBackColorEnd = Color.FromArgb(237, 233, 240);

        Color TreenodeHidedColor = Color.Gray;

        #endregion VARIABLES

        /// <summary>
        /// Answers the erase-background message with zero and skips the default erase; every other
        /// message goes to the base tree view.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_ERASEBKGND)
                m.Result = IntPtr.Zero;
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Runs once for the type, before the first SyTreeView is created.
        /// </summary>
        static SyTreeView()
        {
            WindowsAPIHelper.DragAndDropInitializer();
        }
        
        public SyTreeView()
        {
            // OwnerDrawText makes OnDrawNode paint only the label, and HotTracking lets it see the
            // Hot state flag.
            this.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.HotTracking = true;
            imageListDrag.ColorDepth = ColorDepth.Depth32Bit;
            imageListDrag.TransparentColor = Color.Transparent;
        }

        #region GESTION OF TREEVIEW

        #region PRIVATE METHODS

        // Draw my custom treenode
        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            // Nothing is drawn for a node whose bounds have no height.
            Rectangle r = e.Bounds;
            if (r.Height <= 0) return;

            // Despite its name, nodefocus true means "draw no background"; each branch that picks
            // a scheme sets it false. Selected and focused keeps the default scheme, otherwise the
            // Hot or Focused state picks the hot scheme, otherwise selected without control focus
            // picks the grey scheme. For example, a selected node in an unfocused control that is
            // not hot fails the first two tests and gets the grey scheme.
            bool nodefocus = true;
            Font f = FormHelper.SyFontTreenode;
            Brush ForeColorBrush = Brushes.Black;
            Color color1, color2, color3;
            color1 = BackgroundBackColorStart;
            color2 = BackgroundBackColorEnd;
            color3 = BackgroundBorderColor;

            // set normal colour scheme for focused selected state
            if (e.Node.IsSelected && this.Focused) nodefocus = false;

            // should be either Hot Tracking or control focused not selected
            if (nodefocus && ((e.State & TreeNodeStates.Hot) == TreeNodeStates.Hot || (e.State & TreeNodeStates.Focused) == TreeNodeStates.Focused))
            {
                nodefocus = false;
                color1 = HotBackgroundBackColorStart;
                color2 = HotBackgroundBackColorEnd;
                color3 = HotBackgroundBorderColor;
            }

            // selected but control not focused
            if (nodefocus == true && e.Node.IsSelected == true && Focused == false)
            {
                nodefocus = false;
                color1 = NoFocusedBackgroundBackColorStart;
                color2 = NoFocusedBackgroundBackColorEnd;
                color3 = NoFocusedBackgroundBorderColor;
            }

            // Every node is expected to be a SyTreeNode, as built by RecursiveLoadChildren and
            // AddNewNodeToCurrentSelectedNode. A hidden item gets the hidden font and grey text; a
            // deleted item's font replaces that font but keeps the brush, so a hidden and deleted
            // item draws grey in the deleted font.
            SyBaseEntity nodevalue = ((SyTreeNode)e.Node).SyItem;
            if (nodevalue.IsHided)
            {
                f = FormHelper.SyFontTreenodeHided;
                ForeColorBrush = Brushes.Gray;
            }
            if (nodevalue.IsDeleted)
            {
                f = FormHelper.SyFontTreenodeDeleted;
            }

            Size size;
            // The chosen font is also stored on the node, and the label width below is measured
            // with it.
            e.Node.NodeFont = f;
            size = e.Graphics.MeasureString(e.Node.Text, f).ToSize();

            // Background width is the measured text width plus 2 pixels, at least 25; text
            // measuring 18 pixels gives 20, which is raised to 25.
            r.Size = new Size(size.Width + 2, r.Size.Height);

            if (r.Size.Width < 25) r.Size = new Size(25, r.Size.Height);
            
            // Draw node background (if required)
            if (!nodefocus)
            {
                using (Pen p = new Pen(color3))
                {

                    // background image gives me fits, when i change focus state
                    // difficult to erase properly, use gradient
                    using (LinearGradientBrush backgroundbrush = new LinearGradientBrush(r, color1, color2, LinearGradientMode.Vertical))
                    {
                        e.Graphics.FillRectangle(backgroundbrush, r);
                        p.DashStyle = DashStyle.Solid;
                        Rectangle smallerrect = r;
                        // The border rectangle is one pixel smaller in each direction because
                        // DrawRectangle covers width+1 by height+1 pixels, which keeps it inside
                        // the filled area.
                        smallerrect.Size = new Size(smallerrect.Width - 1, smallerrect.Height - 1);
                        e.Graphics.DrawRectangle(p, smallerrect);
                    }
                }
            }

            StringFormat stringFormat = new StringFormat();
            // Text is drawn one pixel lower than the background top.
            r.Location = new Point(r.Location.X, r.Location.Y + 1);
            e.Graphics.DrawString(e.Node.Text, f, ForeColorBrush, r, stringFormat);
        }
        #endregion PRIVATE METHODS

        #region PUBLIC METHODS

        public void LoadTree()
        {
            // Full rebuild with no entity to reveal and no expansion; LoadTree still tries to
            // reselect the node that was selected before.
            LoadTree(null, false);
        }
        public void RefreshTree()
        {
            // Repaints, then reads SelectedNode again so CurrEntity and listeners match the tree.
            this.Refresh();
            RaiseEventChangeCurrentEntity();
        }

        public void Reset()
        {
            // Reloads the model from XML, then rebuilds the tree from it.
            SyItemsService.DeserializeXml();
            LoadTree();
        }

        public void Save(Boolean reloadForm)
        {
            if (reloadForm)
            {
                // A deleted or missing current entity cannot be reselected, so the selection first
                // moves to the nearest non-deleted container above it.
                if (CurrEntity == null || CurrEntity.IsDeleted)
                    MoveCurrentNodeUpToFirstValidParent();
                // The expanded state is read before serialising so the reloaded node can be
                // expanded again; CurrEntity is passed by value, before LoadTree clears it.
                Boolean expand = (this.SelectedNode != null && this.SelectedNode.IsExpanded);
                SyItemsService.SerializeXml();
                this.LoadTree(CurrEntity, expand);
            }
            else
            {
                SyItemsService.SerializeXml();
            }
        }

        public bool SelectNodeByGuid(String name, String guid)
        {
            // Leaves no node selected when no match is found, and returns whether one was found.
            SelectedNode = FindNodeByGuid(name, guid);
            return (SelectedNode != null);
        }

        public TreeNode FindNodeByGuid(String name, String guid)
        {
            // Find searches node Name keys on all levels; the guid then picks the right one among
            // nodes sharing that name, and the first match wins.
            TreeNode[] tn = this.Nodes.Find(name, true);
            for (int i = 0; i < tn.Length; i++)
            {
                if (((SyTreeNode)tn[i]).SyItem.Guid == guid)
                {
                    return tn[i];
                }
            }
            return null;
        }

        public void ChangeCurrentEntityName(String name)
        {
            // The trimmed name is compared with the label but the untrimmed name is written, so a
            // name differing only in spaces leaves the label as it is.
            if ((SelectedNode != null) && (SelectedNode.Text != name.Trim()))
            {
                this.BeginUpdate();
                SelectedNode.Text = name;
                this.EndUpdate();
            }
        }
        #endregion PUBLIC METHODS

        #endregion GESTION OF TREEVIEW

        #region GESTION OF EVENTS TREEVIEW

        #region VIRTUAL METHODS

        protected override void OnBeforeSelect(TreeViewCancelEventArgs e)
        {
            // Cancels any selection requested while OnAfterSelect is still running.
            if (this._IsInChanging)
            {
                e.Cancel = true;
            }
            else
                base.OnBeforeSelect(e);
        }
        protected sealed override void OnAfterSelect(TreeViewEventArgs e)
        {
            // Set before the event so handlers cannot start another selection change; cleared
            // after the base call.
            this._IsInChanging = true;

            // this is a fix for a treenode changing to null when you drag
            // a node, it also screws up properties values
            if (_IsSelectedByCode == false)
                RaiseEventChangeCurrentEntity();

            base.OnAfterSelect(e);
            this._IsInChanging = false;
        }

        #endregion VIRTUAL METHODS

        #region LOGIC METHODS

        public void MoveCurrentNodeUpToFirstValidParent()
        {
            if(SelectedNode != null)
            {
                // The walk starts from _CurrentTreeNode, not SelectedNode, and climbs while the
                // item is deleted or is not a container. A deleted program in deleted folder B
                // inside live folder A ends on A; if no ancestor qualifies it ends on null and
                // nothing stays selected.
                SyTreeNode tn = this._CurrentTreeNode;
                while (tn != null && (tn.SyItem.IsDeleted || !(tn.SyItem is ISyContainer)))
                {
                    tn = (SyTreeNode)tn.Parent;
                }
                SelectedNode = tn;
                // Resyncs CurrEntity with the new selection, or sets it to null.
                RaiseEventChangeCurrentEntity();
            }
        }

        /// <summary>
        /// Import all new programs added by the scanner
        /// </summary>
        /// <param name="fullPathList">List of full path of programs discovered by scanner</param>
        public void ImportNewNodesFromFileSystem(List<String> fullPathList)
        {
            // Only a selected container receives the imports; a selected non-container item or no
            // selection sends them to the root.
            ISyContainer parentContainer = (CurrEntity == null || !(CurrEntity is ISyContainer)) ? SyRootService.Instance : this.CurrEntity as ISyContainer;
            SyIcon icon;
            String displayname, extension, fullpathfile;

            // Import programs from scanned directories
            foreach (String s in fullPathList)
            {
                try
                {
                    displayname = System.IO.Path.GetFileNameWithoutExtension(s);
                    extension = System.IO.Path.GetExtension(s).ToLower();

                    fullpathfile = s;
                    // A path whose first three characters equal AppDrive is stored through
                    // RelativePathEncode; others stay absolute. A path shorter than three
                    // characters throws here and is skipped by the catch.
                    if (String.Compare(ConfigurationHelper.AppDrive, s.Substring(0, 3)) == 0)
                    {
                        fullpathfile = ConfigurationHelper.RelativePathEncode(s);
                    }

                    // Only .exe and .jar become program entries and .cmd and .bat become command
                    // entries; other extensions are ignored. The new objects are not kept here;
                    // the reload below rebuilds the tree from the model.
                    switch (extension)
                    {
                        case ".exe":
                        case ".jar":
                            // The icon is taken from the absolute path, with AppIconService's
                            // default as the fallback, and only its file path is stored,
                            // relative-encoded.
                            icon = AppIconService.Instance.ExtractIconFromFile(s, AppIconService.Instance.Default);
                            new SyProgramCmd(parentContainer, ConfigurationHelper.AppDrive,
                                                            displayname,
                                                            fullpathfile,
                                                            ConfigurationHelper.RelativePathEncode(icon.FilePathIcon),
                                                            String.Empty);
                            break;
                        case ".cmd":
                        case ".bat":
                            new SyWinCmd(parentContainer, ConfigurationHelper.AppDrive,
                                                            displayname,
                                                            fullpathfile,
                                                            String.Empty,
                                                            String.Empty); 
                            break;
                    }
                }
                catch
                {
                    // Silently continue
                }
            }

            // Imports into the root need a plain rebuild; imports into a container rebuild with
            // that container revealed and expanded.
            if (parentContainer == SyRootService.Instance)
                LoadTree();
            else
                LoadTree(CurrEntity, true);
        }

        public void AddNewNodeToCurrentSelectedNode(SyBaseEntity entity)
        {
            // Each node gets a new image appended to the shared image list, so its image index is
            // always the last index at that moment.
            if (entity is SySeparator)
                AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Separator);
            else
                AppIconService.ImageTreeView.Images.Add(entity.GetIconItem().IconObject);
            // Only tree nodes are changed here; the entity's parent in the model is not touched.
            TreeNode tn = new SyTreeNode(entity, entity.Name, AppIconService.ImageTreeView.Images.Count - 1);

            // With no selection the node goes to the root; a selected container receives it as a
            // child; otherwise it becomes a sibling of the selected item, at root level or under
            // that item's parent.
            TreeNode currentnode = this.SelectedNode;
            this.BeginUpdate();
            if (currentnode == null)
            {
                this.Nodes.Add(tn);
            }
            else
            {
                // If selected node is container, add tnd to selected item
                // If not, add tnd in same level of selected item (use parent node)
                if (((SyTreeNode)currentnode).SyItem is ISyContainer)
                {
                    currentnode.Nodes.Add(tn);
                }
                else
                {
                    // root node add
                    if (currentnode.Parent == null)
                        this.Nodes.Add(tn);
                    else
                        currentnode.Parent.Nodes.Add(tn);
                }
            }
            this.SelectedNode = tn;
            EndUpdate();
            // EnsureVisible is called after EndUpdate, once the tree has its new layout, then
            // CurrEntity is resynced to the new node.
            this.SelectedNode.EnsureVisible();
            RaiseEventChangeCurrentEntity();
        }

        public void DeleteCurrentNode()
        {
            if (CurrEntity == null) return;
            // The node stays in the tree; the item is only marked and OnDrawNode then draws it
            // with the deleted font.
            CurrEntity.Delete();
            RefreshTree();
        }

        public void HideCurrentNode()
        {
            if (CurrEntity == null) return;
            // The item is only marked hidden and repainted; unlike delete, no ChangeCurrentEntity
            // event follows.
            CurrEntity.Hide();
            Refresh();
        }

        public void UndeleteNode()
        {
            if (CurrEntity == null) return;
            // An item is restored only at root level or under a parent that is not deleted;
            // otherwise the call only repaints.
            if (CurrEntity.Parent is SyRootItem || ((SyBaseEntity)CurrEntity.Parent).IsDeleted == false)
                CurrEntity.Undelete();
            Refresh();
        }

        public void UnhideNode()
        {
            if (CurrEntity == null) return;
            // Same rule as UndeleteNode: an item under a hidden parent stays hidden.
            if (CurrEntity.Parent is SyRootItem || ((SyBaseEntity)CurrEntity.Parent).IsHided == false)
                CurrEntity.Unhide();
            Refresh();
        }

        public void MoveCurrentNodeUpLevel()
        {
            if (CurrEntity == null) return;
            ISyContainer CurrParentContainer = CurrEntity.Parent;
            // Items directly under the root cannot move higher.
            if (CurrParentContainer is SyRootItem) return;

            // The old parent's name and guid are read before ChangeParent, because LoadTree
            // replaces every node and the old parent node has to be found again by key.
            String strGuid = ((SyTreeNode)SelectedNode.Parent).SyItem.Guid;
            String strName = SelectedNode.Parent.Name;

            // The new parent is the grandparent; an item in folder B inside folder A becomes a
            // child of A, and B is expanded again after the rebuild.
            ISyContainer NewParent = ((SyBaseEntity)CurrParentContainer).Parent;
            CurrEntity.ChangeParent(NewParent);

            this.LoadTree(CurrEntity, true);
            TreeNode tn = FindNodeByGuid(strName, strGuid);
            if (tn != null) tn.Expand();
        }

        public void OrderItemAZ()
        {
            OrderItem(true);
        }
        public void OrderItemZA()
        {
            OrderItem(false);
        }

        private void OrderItem(Boolean isAZ)
        {
            // No selection sorts the root; a selected non-container does nothing; a selected
            // container sorts its own items.
            bool isRoot = CurrEntity == null;
            if (!isRoot && !(CurrEntity is ISyContainer)) return;
            ISyContainer parentContainer = (CurrEntity == null) ? SyRootService.Instance : this.CurrEntity as ISyContainer;

            if (isAZ)
                parentContainer.SortItemAsc();
            else
                parentContainer.SortItemDesc();

            // Rebuilds to show the new order; the container node is expanded only when one was
            // selected.
            LoadTree(CurrEntity, true);
            if (!isRoot)
                this.SelectedNode.Expand();
        }

        #endregion LOGIC METHODS

        #region RECURSIVE METHODS

        private TreeNode[] RecursiveLoadChildren(ISyContainer parentSyContainer, SyBaseEntity ensuredVisibilityEntity)
        {
            // Depth-first: each child's node is built, and its own children are added before it
            // joins the list, so the returned order matches ListItems.
            List<TreeNode> lstTN = new List<TreeNode>(10);
            foreach (SyBaseEntity child in parentSyContainer.ListItems)
            {
                if (child is SySeparator)
                    AppIconService.ImageTreeView.Images.Add(AppIconService.Instance.Separator);
                else
                    AppIconService.ImageTreeView.Images.Add(child.GetIconItem().IconObject);
                SyTreeNode tn = new SyTreeNode(child, child.Name, AppIconService.ImageTreeView.Images.Count - 1);
                // Reference comparison; the node built for the entity to reveal becomes
                // _CurrentTreeNode.
                if (tn.SyItem == ensuredVisibilityEntity)
                    this._CurrentTreeNode = tn;
                // Only SyContainer items that report children get a recursive call, so an empty
                // container has no child nodes.
                if (child is SyContainer && ((SyContainer)child).HasChild)
                {
                    tn.Nodes.AddRange(RecursiveLoadChildren((SyContainer)child, ensuredVisibilityEntity));
                }
                lstTN.Add(tn);
            }
            return lstTN.ToArray();
        }

        #endregion RECURSIVE METHODS

        #region RAISE EVENT METHODS

        private void RaiseEventChangeCurrentEntity()
        {
            // The single place where the selection is copied into _CurrentTreeNode and CurrEntity
            // before listeners are told.
            this._CurrentTreeNode = (SyTreeNode)SelectedNode;
            this.CurrEntity = (this._CurrentTreeNode == null) ? null : this._CurrentTreeNode.SyItem;
            ChangeCurrentEntity(CurrEntity);
        }

        #endregion RAISE EVENT METHODS

        #endregion GESTION OF EVENTS TREEVIEW

        #region LOAD TREEVIEW & DRAW ITEM
        private bool LoadTree(SyBaseEntity ensuredVisibilityEntity, bool expand)
        {
            // Layout is suspended for the whole rebuild and resumed at the end.
            WindowsAPIHelper.SuspendLayoutAPI(this);

            // CurrEntity, in case of a change of parent
            this.CurrEntity = null;

            // Just in case
            String strName = String.Empty;
            String strGuid = String.Empty;
            // The node to reselect is keyed by the given entity; if none is given or its guid is
            // empty, it is keyed by the node selected before the clear.
            if (ensuredVisibilityEntity != null)
            {
                strName = ensuredVisibilityEntity.Name;
                strGuid = ensuredVisibilityEntity.Guid;
            }
            if (String.IsNullOrEmpty(strGuid) && this.SelectedNode != null)
            {
                strName = this.SelectedNode.Name;
                strGuid = ((SyTreeNode)SelectedNode).SyItem.Guid;
            }

            Nodes.Clear();

            this.ImageList = AppIconService.ImageTreeView;
            this.Nodes.AddRange(RecursiveLoadChildren(SyRootService.Instance, ensuredVisibilityEntity));
            // Reselection happens either way, but the result counts as found only when an entity
            // to reveal was given. Save passing folder X selects X's new node and, with expand,
            // opens it.
            Boolean IsTreeNodeFound = SelectNodeByGuid(strName, strGuid);
            if (ensuredVisibilityEntity == null)
                IsTreeNodeFound = false;
            if (this.SelectedNode != null && expand)
                this.SelectedNode.Expand();

            WindowsAPIHelper.ResumeLayoutAPI(this);

            return IsTreeNodeFound;
        } 
        #endregion LOAD TREEVIEW


        #region DRAG & DROP

        #region EVENTS

        protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
        {
            // A Move effect turns off the default drag cursors; any other effect uses them.
            DragDropEffects effect = e.Effect;
            switch (effect)
            {
                case DragDropEffects.Move:
                    e.UseDefaultCursors = false;
                    break;
                default:
                    e.UseDefaultCursors = true;
                    break;
            }
            // Sol car pose probleme si fermeture SyMenu alors que DD en cours
            this.Cursor = Cursors.Default;
        }
        #region DRAG
        /// <summary>
        /// Block of code for draging, events come from control TreeView
        /// </summary>
        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            // The node travels as the drag data and is read back by type in OnDragOver and
            // OnDragDrop. The drag image is as wide as the node plus Indent: the icon fills 16x16
            // at the left and the label starts at Indent.
            SyTreeNode currentNode = e.Item as SyTreeNode;
            Size dragSize = new Size(currentNode.Bounds.Width + this.Indent, currentNode.Bounds.Height);

            this.SelectedNode = currentNode;

            imageListDrag.Images.Clear();
            imageListDrag.ImageSize = dragSize;

            Bitmap nodeImage = new Bitmap(dragSize.Width, dragSize.Height);
            Graphics gr = Graphics.FromImage(nodeImage);

            // Calcul d'un décalage pour la position de l'image label
            // Calcul pour un positionnement plus juste
            gr.DrawImage(currentNode.SyItem.GetIconItem().IconObject.ToBitmap(), 0, 0, 16, 16);
            gr.DrawString(currentNode.Text, FormHelper.SyFontTreenode, new SolidBrush(ForeColor), this.Indent, 1);

            imageListDrag.Images.Add(nodeImage);

            // Fix de position de l'image drag
            Point cp = currentNode.Bounds.Location;
            // cp is the bounds location, so moveX is just Indent and moveY is 13; with Indent 19
            // the image hotspot is (19, 13).
            int moveX = cp.X + Indent - currentNode.Bounds.Left;
            int moveY = cp.Y - currentNode.Bounds.Top + 13;
            if (WindowsAPI.ImageList_BeginDrag(imageListDrag.Handle, 0, moveX, moveY))
            {
                // DoDragDrop blocks until the drop or cancel ends, after which the drag image is
                // released.
                this.DoDragDrop(currentNode, DragDropEffects.Move | DragDropEffects.Copy);
                // When we're done, end the drag.
                WindowsAPI.ImageList_EndDrag();
            }
        }
        #region DRAG ENTER

        protected override void OnDragEnter(DragEventArgs e)
        {
            // External files and URLs get Copy at once; internal drags only show the drag image
            // here, and their effect is chosen in OnDragOver.
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent("UniformResourceLocator"))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                WindowsAPI.ImageList_DragEnter(this.Handle, e.X - 5, e.Y - 5); // start dragging
            }
        }

        #endregion DRAG ENTER
        #region DRAG OVER
        /// <summary>
        /// Event on DragOver of TreeView
        /// </summary>
        protected override void OnDragOver(DragEventArgs e)
        {
            Point pMouseSystem = new Point(e.X, e.Y);
            Point pMouseOffset = this.FindForm().PointToClient(pMouseSystem);

            // Pointer Y measured from the control's top, taken from form client coordinates. With
            // form Y 120 and Top 40 it is 80; a node whose Bounds.Y is 78 then has 78+3 >= 80, so
            // the pointer is in its upper band and no node is hovered.
            Int32 ChoosenPoint = pMouseOffset.Y - this.Top;
            TreeNode realHoveredNode = GetNodeAt(PointToClient(pMouseSystem));
            TreeNode hoveredNode = realHoveredNode;
            bool spaceBetweenNodes;
            bool bottomSpaceBetweenNodes;

            SyTreeNode draggedNode = (SyTreeNode)e.Data.GetData(typeof(SyTreeNode));

            #region TO SEE DROP BETWEEN NODES
            if (hoveredNode != null)
            {
                // The band test is skipped when the hovered node is the dragged container or lies
                // inside it, so that node stays hovered and the effect becomes None below.
                if (draggedNode == null || !(DragAndDropContainerIntoItself(draggedNode, (SyTreeNode)hoveredNode)))
                {
                    Point hoveredLocation = hoveredNode.Bounds.Location;
                    spaceBetweenNodes = (hoveredLocation.Y + _PointsBetweenItems) >= ChoosenPoint;
                    if (spaceBetweenNodes)
                    {
                        hoveredNode = null;
                    }

                    // Bottom Space Between Nodes -> node = null if node not expanded
                    bottomSpaceBetweenNodes = (hoveredNode != null && (hoveredLocation.Y + hoveredNode.Bounds.Height - _PointsBetweenItems)
                                            <= ChoosenPoint) ? hoveredNode.IsExpanded : true;
                    if (!bottomSpaceBetweenNodes)
                    {
                        hoveredNode = null;
                    }
                }
            }
            #endregion TO SEE DROP BETWEEN NODES

            // Moves the drag image, using form coordinates less the control's position.
            WindowsAPI.ImageList_DragMove(pMouseOffset.X - this.Left, pMouseOffset.Y - this.Top); // move during dragging

            if (e.Data.GetDataPresent(DataFormats.FileDrop)
                    || e.Data.GetDataPresent("UniformResourceLocator"))
            {
                e.Effect = DragDropEffects.None;
                // External data is accepted as Link only while the pointer is inside the control's
                // bounds.
                if (this.Bounds.Contains(pMouseOffset))
                {
                    e.Effect = DragDropEffects.Link;
                }
            }
            else if (draggedNode != null)
            {
                // This branch is only for internal drags, which carry a SyTreeNode.
                String positionMovedItem = draggedNode.SyItem.Guid;
                e.Effect = DragDropEffects.None;

                // make sure they're in the tree view
                Rectangle formhoverRectangle = this.Bounds;
                if (formhoverRectangle.Contains(pMouseOffset)) // Position of Source Node in Target treeView
                {
                    // Copy needs Control alone (Ctrl+Shift gives Move) and a non-container item;
                    // otherwise Move.
                    e.Effect = ((ModifierKeys == Keys.Control) && (!(draggedNode.SyItem is ISyContainer))) ? DragDropEffects.Copy : DragDropEffects.Move;
                }

                // Correct problem when you want to move folder to drop in one of his sub-container
                if (hoveredNode != null)
                {
                    // Hovering over the dragged item itself, or a container over its own subtree,
                    // forbids the drop.
                    if (((SyTreeNode)hoveredNode).SyItem.Guid == positionMovedItem)
                    {
                        e.Effect = DragDropEffects.None;
                    }

                    if (draggedNode.SyItem is SyContainer && DragAndDropContainerIntoItself(draggedNode, (SyTreeNode)hoveredNode))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }

            // The drag image is hidden while the hovered node becomes the selection, then shown
            // again; a null hovered node clears the selection, marking a between-nodes drop.
            WindowsAPI.ImageList_DragShowNolock(false); // Remove drag image
            _IsSelectedByCode = true;
            SelectedNode = hoveredNode;
            _IsSelectedByCode = false;
            WindowsAPI.ImageList_DragShowNolock(true); // Add drag image

            if (DraggingElement != null)
            {
                // Same rule as the Copy test: only internal, non-container items can be copied.
                bool isClonable = (draggedNode != null) && !(draggedNode.SyItem is SyContainer);
                DraggingElement(e.Effect, isClonable);
            }
        }
        #endregion DRAG OVER
        #region DRAG DROP
        protected override void OnDragDrop(DragEventArgs e)
        {
            SyBaseEntity draggedItem = null;

            try
            {
                // GET ENUM VALUE
                DragEnum dragged = DragEnum.SyNode;
                // A file list overrides a URL, and a URL overrides an internal node.
                if (e.Data.GetDataPresent("UniformResourceLocator")) dragged = DragEnum.Link;
                if (e.Data.GetDataPresent(DataFormats.FileDrop)) dragged = DragEnum.File;

                switch (dragged)
                {
                    case DragEnum.File:
                        Array fileNames = (Array)e.Data.GetData(DataFormats.FileDrop);

                        // Only the first dropped path is used; a list whose first entry is not a
                        // string ends the drop.
                        if ((fileNames == null) || (fileNames.GetValue(0).GetType() != typeof(String)))
                            return;

                        // Block for work and compatible on 64bits
                        String FilePath = fileNames.GetValue(0).ToString();
                        if (System.IO.File.Exists(FilePath))
                        {
                            String ext = System.IO.Path.GetExtension(FilePath).ToLower();
                            String name = System.IO.Path.GetFileNameWithoutExtension(FilePath);
                            String param = String.Empty;
                            // A shortcut is replaced by its target when the target exists: an MSI
                            // shortcut target first, otherwise the shell shortcut's path and
                            // arguments. The item keeps the shortcut's name.
                            if (ext == ".lnk")
                            {
                                // Block for to see if this is a msi shortcut
                                String msiShortcut = WindowsAPIHelper.ParseMSIShortcut(FilePath);
                                if (msiShortcut == null)
                                {
                                    using (ShellShortcut shortcuparsing = new ShellShortcut(FilePath))
                                    {
                                        msiShortcut = shortcuparsing.Path;
                                        param = shortcuparsing.Arguments;
                                    }
                                }

                                if (msiShortcut != null && File.Exists(msiShortcut))
                                {
                                    FilePath = msiShortcut;
                                    ext = System.IO.Path.GetExtension(msiShortcut).ToLower();
                                }
                            }

                            FileInfo myFile = new FileInfo(FilePath);
                            // Executable-like extensions become program entries carrying any
                            // shortcut arguments; everything else becomes a document. New items
                            // start under the root and are placed by ChangeParent below.
                            if (ext == ".exe" || ext == ".dll" || ext == ".bat" || ext == ".vbs" || ext == ".jar")
                            {
                                SyIcon icon = AppIconService.Instance.ExtractIconFromFile(myFile.FullName, AppIconService.Instance.Default);
                                draggedItem = new SyProgramCmd(SyRootService.Instance, ConfigurationHelper.AppDrive,
                                                                name,
                                                                ConfigurationHelper.RelativePathEncode(myFile.FullName),
                                                                ConfigurationHelper.RelativePathEncode(icon.FilePathIcon),
                                                                String.Empty);
                                (draggedItem as SyProgramCmd).Param = param;
                            }
                            else
                            {
                                draggedItem = new SyDocument(SyRootService.Instance, ConfigurationHelper.AppDrive,
                                                                name,
                                                                ConfigurationHelper.RelativePathEncode(myFile.FullName),
                                                                String.Empty,
                                                                String.Empty);
                            }
                        }

                        // Checked after the file test, so a path that is neither file nor folder
                        // leaves draggedItem null and the drop ends.
                        if (System.IO.Directory.Exists(FilePath))
                        {
                            // It's a folder
                            var myFolder = new DirectoryInfo(FilePath);
                            draggedItem = new SyFolder(SyRootService.Instance, ConfigurationHelper.AppDrive,
                                                            myFolder.Name,
                                                            ConfigurationHelper.RelativePathEncode(myFolder.FullName),
                                                            String.Empty,
                                                            String.Empty);
                        }
                        break;
                    case DragEnum.Link:
                        // The dropped text is used as both the name and the target of the link.
                        String uri = e.Data.GetData(DataFormats.StringFormat).ToString();
                        draggedItem = new SyLink(SyRootService.Instance, ConfigurationHelper.AppDrive,
                                                    uri,
                                                    String.Empty,
                                                    uri,
                                                    String.Empty);
                        break;
                    default:
                        SyTreeNode considerateDraggedItem = (SyTreeNode)e.Data.GetData(typeof(SyTreeNode));

                        // The live model entity is looked up by guid so the move acts on the
                        // model, not on the node's copy.
                        draggedItem = SyItemsService.GetItemFromGuid(considerateDraggedItem.SyItem.Guid, false, true);
                        break;
                }
            }
            catch
            {
                // Any error while reading the data ends the drop with no change.
                return;
            }

            if(draggedItem == null)
                return;

            Point pMouseSystem = new Point(e.X, e.Y);
            Point pNodesClient = this.PointToClient(pMouseSystem);
            Point pMouseOffset = this.FindForm().PointToClient(pMouseSystem);

            Int32 ChoosenPoint = pMouseOffset.Y - this.Top;
            bool spaceBetweenNodes = false;
            SyTreeNode dropNode = (SyTreeNode)GetNodeAt(pNodesClient);
            SyTreeNode selectedNode = (SyTreeNode)e.Data.GetData(typeof(SyTreeNode));

            ISyContainer dropSyContainer = SyRootService.Instance;
            SyTreeNode dropParentNode = null;
            Int32? dropIndex = null;

            #region TO SEE DROP BETWEEN NODES
            // A container drops the item inside it with no index; any other node places it at that
            // node's index in its parent. The upper band places it before the node; the lower band
            // of a collapsed node places it after. Dropping in the lower band of a collapsed node
            // at index 2 gives index 3.
            if (dropNode != null)
            {
                if (dropNode.SyItem is SyContainer)
                {
                    dropSyContainer = (ISyContainer)dropNode.SyItem;
                    dropParentNode = (SyTreeNode)dropNode;
                }
                else
                {
                    dropSyContainer = dropNode.SyItem.Parent;
                    dropParentNode = (SyTreeNode)dropNode.Parent;
                    dropIndex = dropNode.Index;
                }

                // Upper Space Between Nodes True
                if ((dropNode.Bounds.Location.Y + _PointsBetweenItems) >= ChoosenPoint)
                {
                    dropSyContainer = dropNode.SyItem.Parent;
                    dropParentNode = (SyTreeNode)dropNode.Parent;
                    dropIndex = dropNode.Index;
                    spaceBetweenNodes = true;
                }

                // Bottom Space Between Nodes True and node not expanded -> Add to Parent at Index + 1
                if (!spaceBetweenNodes &&
                    (dropNode.Bounds.Location.Y + dropNode.Bounds.Height - _PointsBetweenItems) <= ChoosenPoint &&
                    !dropNode.IsExpanded)
                {
                    dropSyContainer = dropNode.SyItem.Parent;
                    dropParentNode = (SyTreeNode)dropNode.Parent;
                    dropIndex = dropNode.Index + 1;
                    spaceBetweenNodes = true;
                }
            }
            #endregion TO SEE DROP BETWEEN NODES

            // Move Container into its child
            if (!spaceBetweenNodes && selectedNode != null && dropNode != null)
                if (selectedNode.SyItem is SyContainer && e.Effect != DragDropEffects.Copy && DragAndDropContainerIntoItself(selectedNode, dropNode))
                    return;

            BeginUpdate();
            if (selectedNode != null)
            {
                // MOVE
                if (e.Effect == DragDropEffects.Move)
                {
                    // Remove TreeNode If Move
                    if (dropNode != null)
                    {
                        int currNodeIndex = dropNode.Index;
                        selectedNode.Remove();

                        if (dropNode.Index < currNodeIndex)
                            dropIndex--;
                    }
                    else
                        selectedNode.Remove();
                }
                // COPY
                else
                {
                    // A copy is a clone with a new guid and a localised prefix; clearing
                    // selectedNode forces a full rebuild below. With no index, the copy goes first
                    // in its container.
                    draggedItem = selectedNode.SyItem.Clone() as SyBaseEntity;
                    selectedNode = null;
                    draggedItem.ResetGuid();
                    draggedItem.Name = LangHelper.FormConfiguration_Copy + draggedItem.Name;
                    if (dropIndex == null)
                        dropIndex = 0;
                }
            }

            // The model is updated first: new parent, then position when an index is known.
            draggedItem.ChangeParent(dropSyContainer);
            if (dropIndex != null)
                draggedItem.MoveAt((Int32)dropIndex);

            // New or copied items need a rebuild that reveals them; a moved node is reinserted as
            // the same object, first in a container when no index was set.
            if (selectedNode == null)
                this.LoadTree(draggedItem, true);
            else
            {
                if (dropParentNode == null)
                {
                    if (dropIndex != null)
                        this.Nodes.Insert((Int32)dropIndex, selectedNode);
                    else
                        this.Nodes.Add(selectedNode);
                }
                else
                {
                    if (dropIndex == null)
                        dropIndex = 0;
                    dropParentNode.Nodes.Insert((Int32)dropIndex, selectedNode);
                }
                this.SelectedNode = selectedNode;
            }
            // Resyncs CurrEntity with the moved or revealed node before drawing resumes.
            this.RefreshTree();
            EndUpdate();

            if (DraggingElement != null)
            {
                // Signals the end of the drag to listeners.
                DraggingElement(DragDropEffects.None, !(draggedItem is SyContainer));
            }
        }
        private Boolean DragAndDropContainerIntoItself(SyTreeNode sourceNode, SyTreeNode destinationNode)
        {
            // True when the destination is the source or lies anywhere under it; always false for
            // a non-container source.
            Boolean isItself = false;

            if (sourceNode.SyItem is SyContainer)
            {
                // Declared as null first so the anonymous method can call itself; it climbs parent
                // by parent from the destination and stops at the source or at a root-level node.
                AppDelegate.RecursionSyTreeNodeDelegateVoid recTree = null;
                recTree = new AppDelegate.RecursionSyTreeNodeDelegateVoid(
                    delegate(SyTreeNode treenode)
                    {
                        if (treenode == sourceNode) isItself = true;
                        else if (treenode.Parent != null) recTree((SyTreeNode)treenode.Parent);
                    }
                );
                recTree(destinationNode);
            }
            return isItself;
        }
        #endregion DRAG DROP
        #endregion DRAG
        #endregion EVENTS

        #endregion DRAG & DROP

        /// <summary>
        /// Kind of dropped data; OnDragDrop picks it in the order SyNode, then Link, then File, the
        /// last match winning.
        /// </summary>
        private enum DragEnum
        {
            SyNode = 0,
            Link = 1,
            File = 2,
        }
    }
}

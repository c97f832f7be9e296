/*
 * A WinForms control for editing the contextual menu structure by drag and drop between two trees.
 * The left tree shows the current structure and the right tree lists unused library elements.
 * Every edit changes the MenuStructureElement tree in ContextualMenuStructure, and
 * PopulateTreeViews then rebuilds both trees from it, so the element tree is the real state and
 * the trees are only views of it. MouseDown records the dragged node, DragOver uses it to choose
 * the drop effect and highlight the target, and the two DragDrop handlers remove or insert
 * elements. The save button writes the structure as XML to configuration, and the reset buttons
 * swap in a predefined structure.
 */
using MaterialSkin;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Windows;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Linq;


namespace SyMenu.Controls
{
    public class SyStructureBuilder : UserControl
    {
        #region properties
        /// <summary>
        /// Left tree: one node per element of ContextualMenuStructure, plus grey "..." placeholders
        /// for empty containers.
        /// </summary>
        private SyStructureTreeview treeViewMenuStructure;
        /// <summary>
        /// Right tree: a flat list of non-mandatory elements whose internal name is not already
        /// used in the structure.
        /// </summary>
        private SyStructureTreeview treeViewMenuLibrary;
        private SyMaterialButton btnSaveStructure;
        private SyMaterialButton btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Public and hidden at design time; it holds the save and cancel buttons, which are hidden
        /// too.
        /// </summary>
        public System.Windows.Forms.Panel panelDebugCommand;
        private System.Windows.Forms.Label lblResetStructure;
        private SyMaterialButton btnStructureAdvancedReset;
        private SyMaterialButton btnStructureBaseReset;
        private System.Windows.Forms.Label lblMenuStructureActive;
        private System.Windows.Forms.Label lblMenuStructureLibrary;
        /// <summary>
        /// The structure being edited; both trees are rebuilt from it, and the reset buttons
        /// replace it entirely.
        /// </summary>
        public MenuStructureElement ContextualMenuStructure { get; private set; }
        /// <summary>
        /// Height in pixels of the top and bottom bands of a node row that mean "before" or "after"
        /// rather than "on". With 25-pixel rows starting at Y=50, the mouse at Y 50–54 is in the
        /// top band and at Y 71–75 in the bottom band.
        /// </summary>
        private int _PixelBetweenItems = 4;

        /// <summary>
        /// Node picked on mouse down. It stays null when the click hits no node, a placeholder or
        /// the title, and it is read by DragOver and both DragDrop handlers.
        /// </summary>
        private SyStructureTreeview.TreeNodeCustom? _NodeInDrag = null;
        /// <summary>
        /// Row height applied on every rebuild; it overrides the designer value of 20.
        /// </summary>
        private static int _ItemHeight = 25;

        /// <summary>
        /// Internal names placed in the structure by the last rebuild, used to keep them out of the
        /// library. Separators are not recorded, so they stay in the library and can be added many
        /// times.
        /// </summary>
        private List<string> _InternalNameAddedElementList = new();

        #endregion

        #region construct

        public SyStructureBuilder()
        {
            InitializeComponent();

            // Edits go to the value returned by Clone; configuration changes only through
            // btnSaveStructure_Click.
            ContextualMenuStructure = MenuStructureManager.ContextualMenuStructure.Clone();
            PopulateTreeViews();
            treeViewMenuStructure.ExpandAll();

            // Both trees share the MouseDown and DragOver handlers, which branch on the sender;
            // each tree has its own drop handler.
            treeViewMenuStructure.MouseDown += component_MouseDown;
            treeViewMenuLibrary.MouseDown += component_MouseDown;

            treeViewMenuStructure.DragOver += component_DragOver;
            treeViewMenuLibrary.DragOver += component_DragOver;

            treeViewMenuStructure.DragDrop += treeViewMenuStructure_DragDrop;
            treeViewMenuLibrary.DragDrop += treeViewMenuLibrary_DragDrop;

            // Without AllowDrop the trees raise no DragOver or DragDrop events.
            treeViewMenuStructure.AllowDrop = true;
            treeViewMenuLibrary.AllowDrop = true;
        }

        /// <summary>
        /// Rebuilds both trees from scratch after every edit. The structure tree is filled by
        /// recursion over ContextualMenuStructure, and this also refills
        /// _InternalNameAddedElementList. The library is filled after that and depends on the list.
        /// </summary>
        private void PopulateTreeViews()
        {
            treeViewMenuStructure.SuspendLayout();
            treeViewMenuLibrary.SuspendLayout();

            treeViewMenuStructure.Nodes.Clear();
            treeViewMenuLibrary.Nodes.Clear();

            treeViewMenuLibrary.ItemHeight = _ItemHeight;
            treeViewMenuStructure.ItemHeight = _ItemHeight;

            // Reset before the traversal so the library filter reflects only the current
            // structure.
            _InternalNameAddedElementList.Clear();

            // Assigned null first so the lambda can call itself through the variable.
            traverseTreeViewDelegate recursionBuilder = null;
            recursionBuilder = (parentNode, element) =>
            {
                //add a fake node if the element has no children, to correctly draw the structure
                if (element.Children.Count == 0)
                {
                    // The placeholder has a null SourceElement. MouseDown refuses to drag it, and
                    // a drop on it appends to its parent container. An empty root structure also
                    // gets one at tree level 0.
                    var fakeNode = new SyStructureTreeview.TreeNodeCustom(SyStructureTreeview.SourceTreeviewEnum.MenuStructure, null)
                    {
                        Text = "...",
                        ForeColor = System.Drawing.Color.Gray,
                    };
                    AddNodeToTreeviewMenuStructure(parentNode, fakeNode);
                }

                foreach (var child in element.Children)
                {
                    // An exception while building a child drops that child and its subtree; the
                    // rest of the siblings are still added.
                    try
                    {
                        var newNode = CreateTreeNodeFromMenuStructure(treeViewMenuStructure, SyStructureTreeview.SourceTreeviewEnum.MenuStructure, child);
                        AddNodeToTreeviewMenuStructure(parentNode, newNode);
                        if (child.InternalName != nameof(EnumMenuStructureInternalNameElement.separator))
                        {
                            _InternalNameAddedElementList.Add(child.InternalName);
                        }

                        // Only containers recurse, so a leaf never gets a placeholder; an empty
                        // container gets one from the recursive call.
                        if (child.AllowsChildren)
                        {
                            recursionBuilder(newNode, child);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            };
            //called with contextual menu structure in treeviewMenuStructure            
            recursionBuilder(null, ContextualMenuStructure);


            //All possible elements in library
            var possibleElements = MenuStructureManager.GetAllPossibleElement();
            foreach (var possibleElement in possibleElements)
            {
                // Mandatory elements never appear in the library; the drag handlers also keep them
                // from being dragged out of the structure.
                if (possibleElement.IsMandatory)
                {
                    continue;
                };

                if (_InternalNameAddedElementList.IndexOf(possibleElement.InternalName) > -1)
                {
                    continue;
                };

                // Library nodes are always added at the root, so the library has no nesting.
                treeViewMenuLibrary.Nodes.Add(CreateTreeNodeFromMenuStructure(treeViewMenuLibrary, SyStructureTreeview.SourceTreeviewEnum.ItemLibrary, possibleElement));
            }

            treeViewMenuStructure.ExpandAll();
            treeViewMenuLibrary.ResumeLayout();
            treeViewMenuStructure.ResumeLayout();

        }

        /// <summary>
        /// If there is a parentNode, add the node to him. Else, add node to root of treeViewMenuStructure
        /// </summary>
        /// <param name="parentNode"></param>
        /// <param name="nodeToAdd"></param>
        private void AddNodeToTreeviewMenuStructure(TreeNode? parentNode, SyStructureTreeview.TreeNodeCustom nodeToAdd)
        {
            if (parentNode != null)
            {
                parentNode.Nodes.Add(nodeToAdd);
            }
            else
            {
                treeViewMenuStructure.Nodes.Add(nodeToAdd);
            }
        }
        /// <summary>
        /// Appends the element's icon to the tree's ImageList and points the node at the last
        /// index. With 3 images already present, the add makes the count 4 and both indexes become
        /// 3.
        /// </summary>
        private SyStructureTreeview.TreeNodeCustom CreateTreeNodeFromMenuStructure(SyStructureTreeview treeview, SyStructureTreeview.SourceTreeviewEnum treeviewEnum, MenuStructureElement element)
        {
            treeview.ImageList.Images.Add(MenuStructureManager.GetElementIconByInternalName(element.InternalName));
            var nodeToReturn = new SyStructureTreeview.TreeNodeCustom(treeviewEnum, element)
            {
                Text = MenuStructureManager.GetElementTranslateTextByInternalName(element.InternalName),
                ImageIndex = treeview.ImageList.Images.Count - 1,
                SelectedImageIndex = treeview.ImageList.Images.Count - 1,
            };
            return nodeToReturn;
        }
        #endregion

        #region events treeview



        /// <summary>
        /// Starts a drag for a movable node; only real elements other than the title qualify.
        /// </summary>
        private void component_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared first, so a click on empty space leaves no drag source for the drop
            // handlers.
            _NodeInDrag = null;
            var tv = sender as SyStructureTreeview;
            if (tv == null)
            {
                return;
            };

            var nodeSource = tv.GetNodeAt(e.X, e.Y) as SyStructureTreeview.TreeNodeCustom;
            if (nodeSource == null)
            {
                return;
            }

            if (nodeSource.SourceElement == null)
            {
                return;
            }

            if (nodeSource.SourceElement.InternalName == nameof(EnumMenuStructureInternalNameElement.title))
            {
                //title element can't be moved
                return;
            }

            _NodeInDrag = nodeSource;


            // Clears the selection in both trees so only the dragged node shows as selected.
            treeViewMenuStructure.SelectedNode = null;
            treeViewMenuLibrary.SelectedNode = null;
            tv.SelectedNode = nodeSource;

            base.OnMouseDown(e);
            // DoDragDrop runs until the drop ends; the handlers use _NodeInDrag rather than the
            // data object.
            base.DoDragDrop(nodeSource, DragDropEffects.All);
        }

        /// <summary>
        /// Sets the drop effect and highlights the node a drop would use, with the same band rules
        /// as treeViewMenuStructure_DragDrop.
        /// </summary>
        private void component_DragOver(object sender, DragEventArgs e)
        {
            if (_NodeInDrag == null)
            {
                return;
            };

            var cont = sender as Control;
            // Work out where the mouse is on the treeview
            Point target = cont.PointToClient(new Point(e.X, e.Y));

            // Over the library only structure nodes may drop, and only as Move for non-mandatory
            // elements.
            if (cont == treeViewMenuLibrary)
            {
                if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.ItemLibrary)
                {
                    //cannot drag from library element to library element
                    e.Effect = DragDropEffects.None;
                }

                if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.MenuStructure)
                {
                    //mandatory element can't be moved from structure to library
                    if (_NodeInDrag.SourceElement.IsMandatory == true)
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }

                }
            }


            if (cont == treeViewMenuStructure)
            {
                var targetNode = treeViewMenuStructure.GetNodeAt(target) as SyStructureTreeview.TreeNodeCustom;
                if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.MenuStructure)
                {
                    // Blocks moving a container into its own subtree.
                    if (DragAndDropContainerIntoItself(_NodeInDrag, targetNode))
                    {
                        e.Effect = DragDropEffects.None;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                }

                if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.ItemLibrary)
                {
                    //library element is copied into the structure
                    e.Effect = DragDropEffects.Copy;
                }



                // Outside a node's own row, the top and bottom bands mean insert beside the node
                // rather than into it. Clearing targetNode removes the highlight and skips the
                // leaf check below.
                if (targetNode != null)
                {

                    var targetNodePoint = targetNode.Bounds.Location;

                    if (targetNode != _NodeInDrag)
                    {
                        //test the top of the target node
                        if (targetNodePoint.Y + _PixelBetweenItems >= target.Y)
                        {
                            //TOP
                            if ((targetNode.SourceElement == null) || (targetNode.SourceElement.InternalName != nameof(EnumMenuStructureInternalNameElement.title)))
                            {
                                //the target node is in the top mouse.Y, but it is not title : we need to upper a level mouse.Y
                                targetNode = null;
                            }
                        }

                        if ((targetNode != null) && (targetNodePoint.Y + targetNode.Bounds.Height - _PixelBetweenItems <= target.Y))
                        {
                            //we are in bottom. if target node is not a AllowsChildren, we are in the contextual structure, in menu level
                            targetNode = null;
                        }
                    }
                }

                treeViewMenuStructure.SelectedNode = targetNode;

                // The middle of a non-container row accepts nothing. With a row at Y=50 and height
                // 25, the mouse at Y=60 is in neither band, so a leaf target gives None.
                if ((targetNode != null) && (targetNode.SourceElement != null) && (targetNode.SourceElement.AllowsChildren == false))
                {
                    e.Effect = DragDropEffects.None;
                }
            }

            WindowsAPI.ImageList_DragMove(Cursor.Position.X, Cursor.Position.Y);
        }

        /// <summary>
        /// Returns true when sourceNode is destinationNode or one of its ancestors, by walking up
        /// the parent chain. A source with no children returns false at once; a drop on the dragged
        /// node itself is caught by the equality check in the drop handler.
        /// </summary>
        private bool DragAndDropContainerIntoItself(SyStructureTreeview.TreeNodeCustom sourceNode, SyStructureTreeview.TreeNodeCustom destinationNode)
        {
            if (destinationNode == null)
            {
                //destination could not be null because all element can stay in menu level 0
                return false;
            }

            if (sourceNode.Nodes.Count == 0)
            {
                return false;
            }

            // Declared null first so the lambda can recurse through the variable.
            goRootNodeDelegate? recRoot = null;
            var isItself = false;

            recRoot = (treenode) =>
            {
                if (treenode == sourceNode)
                {
                    isItself = true;
                    return;
                }

                if (treenode.Parent != null)
                {
                    recRoot(treenode.Parent as SyStructureTreeview.TreeNodeCustom);
                }
            };

            recRoot(destinationNode);

            return isItself;
        }

        /// <summary>
        /// Moves or copies the dragged element into ContextualMenuStructure, chooses the position
        /// from the mouse's band within the target row, then rebuilds both trees.
        /// </summary>
        private void treeViewMenuStructure_DragDrop(object sender, DragEventArgs e)
        {
            // Work out where the mouse is on the treeview
            Point target = treeViewMenuStructure.PointToClient(new Point(e.X, e.Y));
            SyStructureTreeview.TreeNodeCustom targetNode = treeViewMenuStructure.GetNodeAt(target) as SyStructureTreeview.TreeNodeCustom;
            // Dropping a node onto itself changes nothing.
            if (targetNode == _NodeInDrag)
            {
                return;
            }


            var elementToAdd = _NodeInDrag.SourceElement;

            //remove item if element is drag from MenuStructure - if element is drag from Library it stay in libary
            if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.MenuStructure)
            {
                _NodeInDrag.Remove();
                RemoveElement(elementToAdd);
            }

            //position in contextual menu structure
            if (targetNode == null)
            {
                ContextualMenuStructure.Children.Add(elementToAdd);
                PopulateTreeViews();
            }
            else if (targetNode.SourceElement == null)
            {
                targetNode = targetNode.Parent as SyStructureTreeview.TreeNodeCustom;
                targetNode.SourceElement.Children.Add(elementToAdd);
                PopulateTreeViews();
            }
            else
            {
                var targetNodePoint = targetNode.Bounds.Location;
                var baseTargetIndex = 0;
                if (targetNode.SourceElement.AllowsChildren == true)
                {
                    // Any point below the top band of a container, its bottom band included,
                    // inserts the element as the container's first child.
                    if (targetNodePoint.Y + _PixelBetweenItems <= target.Y)
                    {
                        //Then put element inside
                        AddElementToMenuStructureElement(targetNode, elementToAdd, baseTargetIndex);
                        PopulateTreeViews();
                        return;
                    };
                }

                // Position among siblings, taken from the root collection when the target has no
                // parent.
                if (targetNode.Parent == null)
                {
                    baseTargetIndex = treeViewMenuStructure.Nodes.IndexOf(targetNode);
                }
                else
                {
                    baseTargetIndex = targetNode.Parent.Nodes.IndexOf(targetNode);
                }


                // Top band: insert before the target in its parent, or into the top level when the
                // parent is null; the title instead receives the element as its first child.
                if (targetNodePoint.Y + _PixelBetweenItems >= target.Y)
                {
                    //In top pixel of the node
                    if (targetNode.SourceElement.InternalName == nameof(EnumMenuStructureInternalNameElement.title))
                    {
                        AddElementToMenuStructureElement(targetNode, elementToAdd, 0);
                        PopulateTreeViews();
                        return;
                    };

                    var parentTargetNode = targetNode.Parent as SyStructureTreeview.TreeNodeCustom;
                    AddElementToMenuStructureElement(parentTargetNode, elementToAdd, baseTargetIndex);
                    PopulateTreeViews();
                    return;
                }

                // Bottom band of a non-container: insert right after the target, at its index plus
                // one.
                if (targetNodePoint.Y + targetNode.Bounds.Height - _PixelBetweenItems <= target.Y)
                {
                    //In bottom pixel of the node
                    if (targetNode.SourceElement.AllowsChildren == true)
                    {
                        AddElementToMenuStructureElement(targetNode, elementToAdd, 0);
                    }
                    else
                    {
                        var parentTargetNode = targetNode.Parent as SyStructureTreeview.TreeNodeCustom;
                        AddElementToMenuStructureElement(parentTargetNode, elementToAdd, baseTargetIndex + 1);
                    }
                    PopulateTreeViews();
                    return;
                }
            }
        }

        /// <summary>
        /// A null parentNode means the top level of ContextualMenuStructure; otherwise the element
        /// goes into the parent node's SourceElement children at targetIndex.
        /// </summary>
        private void AddElementToMenuStructureElement(SyStructureTreeview.TreeNodeCustom parentNode, MenuStructureElement elementToAdd, int targetIndex)
        {
            if (parentNode == null)
            {
                ContextualMenuStructure.Children.Insert(targetIndex, elementToAdd);
            }
            else
            {
                parentNode.SourceElement.Children.Insert(targetIndex, elementToAdd);
            }
        }

        /// <summary>
        /// Dropping a structure node on the library removes its element. The rebuild then shows it
        /// in the library again, because its name is no longer in the structure.
        /// </summary>
        private void treeViewMenuLibrary_DragDrop(object sender, DragEventArgs e)
        {
            if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.ItemLibrary)
            {
                //Nothing to do
                return;
            }

            if (_NodeInDrag.SourceTreeview == SyStructureTreeview.SourceTreeviewEnum.MenuStructure)
            {
                //Remove the element
                if (_NodeInDrag.SourceElement.IsMandatory == true)
                {
                    //mandatory element can't be drag in library
                    return;
                }
                RemoveElement(_NodeInDrag.SourceElement);
                PopulateTreeViews();
                return;
            }
        }

        /// <summary>
        /// Searches depth first for the first child list whose Remove accepts the element, and
        /// stops after one removal. The removal changes a child's list, not the list the caller is
        /// iterating.
        /// </summary>
        private void RemoveElement(MenuStructureElement elementToRemove)
        {
            var removed = false;
            getElementFromStructureDelegate? recRoot = null;
            recRoot = (element) =>
            {
                // Once removed, the remaining recursive calls return at once.
                if (removed)
                {
                    return;
                };

                if (element.Children.Remove(elementToRemove))
                {
                    removed = true;
                    return;
                }

                foreach (var child in element.Children)
                {
                    recRoot(child);
                }
            };

            recRoot(ContextualMenuStructure);
        }
        #endregion

        #region events btn save / cancel
        private void btnSaveStructure_Click(object sender, EventArgs e)
        {
            // Stores the edited structure as XML in configuration; the button sits in the hidden
            // panelDebugCommand.
            ConfigurationHelper.XmlContextualMenuStructure = ContextualMenuStructure.GetXml();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes the hosting window when this control's direct parent is a Form.
            var f = base.Parent as System.Windows.Forms.Form;
            f.Close();
        }
        #endregion

        #region reset
        private void btnStructureBaseReset_Click(object sender, EventArgs e)
        {
            // Replaces the edited structure with the predefined Base one; nothing is saved until
            // btnSaveStructure_Click.
            ContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Base);
            PopulateTreeViews();
            treeViewMenuStructure.ExpandAll();

        }

        private void btnStructureAdvancedReset_Click(object sender, EventArgs e)
        {
            // Replaces the edited structure with the predefined Advanced one; nothing is saved
            // until btnSaveStructure_Click.
            ContextualMenuStructure = MenuStructureManager.GetPredefinedMenuStructure(EnumMenuStructure.Advanced);
            PopulateTreeViews();
            treeViewMenuStructure.ExpandAll();

        }

        #endregion

        #region translation

        /// <summary>
        /// Sets translated texts on the labels and reset buttons and gives the three labels the
        /// title font and colour; the trees are not affected.
        /// </summary>
        public void Translate()
        {
            lblResetStructure.Text = LangHelper.FormOptions_lblResetStructure;

            btnStructureBaseReset.Text = LangHelper.FormOptions_rdbMenuStructureBase;
            btnStructureAdvancedReset.Text = LangHelper.FormOptions_rdbMenuStructureAdvanced;

            lblMenuStructureActive.Text = LangHelper.FormOptions_menuStructure;
            lblMenuStructureLibrary.Text = LangHelper.FormOptions_lblMenuStructureLibrary;

            var fontTitle = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.SyStructureBuilder_FontBig, EnumFontAttributes.Regular);
            lblResetStructure.Font = fontTitle;
            lblMenuStructureActive.Font = fontTitle;
            lblMenuStructureLibrary.Font = fontTitle;

            lblResetStructure.ForeColor = ColorRepository.ForeColorTitle;
            lblMenuStructureActive.ForeColor = ColorRepository.ForeColorTitle;
            lblMenuStructureLibrary.ForeColor = ColorRepository.ForeColorTitle;

        }
        #endregion

        #region delegates - just to function with recursion
        /// <summary>
        /// Named delegate types let local lambdas call themselves recursively through a variable
        /// declared before the lambda is assigned.
        /// </summary>
        private delegate void traverseTreeViewDelegate(TreeNode? parentNode, MenuStructureElement element);
        private delegate void getElementFromStructureDelegate(MenuStructureElement targetElement);
        private delegate void goRootNodeDelegate(SyStructureTreeview.TreeNodeCustom targetNode);
        #endregion


        #region Dispose
        private IContainer components = null;
        /// <summary>
        /// Disposes the designer component container before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region MyRegion
        /// <summary>
        /// Layout: the left column holds the structure tree under its label. The right column is a
        /// nested table with the library tree, the reset label, the Base and Advanced buttons in a
        /// 40-pixel row, and the hidden save/cancel panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMenuStructureLibrary = new System.Windows.Forms.Label();
            this.lblMenuStructureActive = new System.Windows.Forms.Label();
            this.treeViewMenuStructure = new SyMenu.Controls.SyStructureTreeview();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnStructureAdvancedReset = new SyMenu.Controls.SyMaterialButton();
            this.lblResetStructure = new System.Windows.Forms.Label();
            this.btnStructureBaseReset = new SyMenu.Controls.SyMaterialButton();
            this.treeViewMenuLibrary = new SyMenu.Controls.SyStructureTreeview();
            this.panelDebugCommand = new System.Windows.Forms.Panel();
            this.btnSaveStructure = new SyMenu.Controls.SyMaterialButton();
            this.btnCancel = new SyMenu.Controls.SyMaterialButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelDebugCommand.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblMenuStructureLibrary, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMenuStructureActive, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.treeViewMenuStructure, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(590, 504);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblMenuStructureLibrary
            // 
            this.lblMenuStructureLibrary.AutoSize = true;
            this.lblMenuStructureLibrary.Location = new System.Drawing.Point(299, 3);
            this.lblMenuStructureLibrary.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lblMenuStructureLibrary.Name = "lblMenuStructureLibrary";
            this.lblMenuStructureLibrary.Size = new System.Drawing.Size(106, 15);
            this.lblMenuStructureLibrary.TabIndex = 2;
            this.lblMenuStructureLibrary.Text = "Available elements";
            // 
            // lblMenuStructureActive
            // 
            this.lblMenuStructureActive.AutoSize = true;
            this.lblMenuStructureActive.Location = new System.Drawing.Point(4, 3);
            this.lblMenuStructureActive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lblMenuStructureActive.Name = "lblMenuStructureActive";
            this.lblMenuStructureActive.Size = new System.Drawing.Size(88, 15);
            this.lblMenuStructureActive.TabIndex = 0;
            this.lblMenuStructureActive.Text = "Menu structure";
            // 
            // treeViewMenuStructure
            // 
            this.treeViewMenuStructure.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeViewMenuStructure.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMenuStructure.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewMenuStructure.HotTracking = true;
            this.treeViewMenuStructure.ImageIndex = 0;
            this.treeViewMenuStructure.ItemHeight = 20;
            this.treeViewMenuStructure.Location = new System.Drawing.Point(0, 21);
            this.treeViewMenuStructure.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewMenuStructure.Name = "treeViewMenuStructure";
            this.treeViewMenuStructure.SelectedImageIndex = 0;
            this.treeViewMenuStructure.Size = new System.Drawing.Size(295, 483);
            this.treeViewMenuStructure.TabIndex = 1;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnStructureAdvancedReset, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblResetStructure, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnStructureBaseReset, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.treeViewMenuLibrary, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelDebugCommand, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(300, 21);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(290, 483);
            this.tableLayoutPanel2.TabIndex = 3;
            // 
            // btnStructureAdvancedReset
            // 
            this.btnStructureAdvancedReset.AllUpperCase = false;
            this.btnStructureAdvancedReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStructureAdvancedReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStructureAdvancedReset.Depth = 0;
            this.btnStructureAdvancedReset.Icon = null;
            this.btnStructureAdvancedReset.Location = new System.Drawing.Point(151, 415);
            this.btnStructureAdvancedReset.Margin = new System.Windows.Forms.Padding(6);
            this.btnStructureAdvancedReset.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStructureAdvancedReset.Name = "btnStructureAdvancedReset";
            this.btnStructureAdvancedReset.Primary = false;
            this.btnStructureAdvancedReset.Size = new System.Drawing.Size(100, 25);
            this.btnStructureAdvancedReset.TabIndex = 3;
            this.btnStructureAdvancedReset.Text = "Advanced";
            this.btnStructureAdvancedReset.UseVisualStyleBackColor = true;
            this.btnStructureAdvancedReset.Click += new System.EventHandler(this.btnStructureAdvancedReset_Click);
            // 
            // lblResetStructure
            // 
            this.lblResetStructure.AutoSize = true;
            this.tableLayoutPanel2.SetColumnSpan(this.lblResetStructure, 2);
            this.lblResetStructure.Location = new System.Drawing.Point(4, 388);
            this.lblResetStructure.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.lblResetStructure.Name = "lblResetStructure";
            this.lblResetStructure.Size = new System.Drawing.Size(139, 15);
            this.lblResetStructure.TabIndex = 1;
            this.lblResetStructure.Text = "Reset the menu structure";
            // 
            // btnStructureBaseReset
            // 
            this.btnStructureBaseReset.AllUpperCase = false;
            this.btnStructureBaseReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStructureBaseReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnStructureBaseReset.Depth = 0;
            this.btnStructureBaseReset.Icon = null;
            this.btnStructureBaseReset.Location = new System.Drawing.Point(39, 415);
            this.btnStructureBaseReset.Margin = new System.Windows.Forms.Padding(6);
            this.btnStructureBaseReset.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnStructureBaseReset.Name = "btnStructureBaseReset";
            this.btnStructureBaseReset.Primary = false;
            this.btnStructureBaseReset.Size = new System.Drawing.Size(100, 25);
            this.btnStructureBaseReset.TabIndex = 2;
            this.btnStructureBaseReset.Text = "Base";
            this.btnStructureBaseReset.UseVisualStyleBackColor = true;
            this.btnStructureBaseReset.Click += new System.EventHandler(this.btnStructureBaseReset_Click);
            // 
            // treeViewMenuLibrary
            // 
            this.treeViewMenuLibrary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel2.SetColumnSpan(this.treeViewMenuLibrary, 2);
            this.treeViewMenuLibrary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewMenuLibrary.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.treeViewMenuLibrary.HotTracking = true;
            this.treeViewMenuLibrary.ImageIndex = 0;
            this.treeViewMenuLibrary.ItemHeight = 20;
            this.treeViewMenuLibrary.Location = new System.Drawing.Point(0, 0);
            this.treeViewMenuLibrary.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewMenuLibrary.Name = "treeViewMenuLibrary";
            this.treeViewMenuLibrary.SelectedImageIndex = 0;
            this.treeViewMenuLibrary.ShowLines = false;
            this.treeViewMenuLibrary.Size = new System.Drawing.Size(290, 385);
            this.treeViewMenuLibrary.TabIndex = 0;
            // 
            // panelDebugCommand
            // 
            this.panelDebugCommand.Controls.Add(this.btnSaveStructure);
            this.panelDebugCommand.Controls.Add(this.btnCancel);
            this.panelDebugCommand.Location = new System.Drawing.Point(4, 449);
            this.panelDebugCommand.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelDebugCommand.Name = "panelDebugCommand";
            this.panelDebugCommand.Size = new System.Drawing.Size(115, 31);
            this.panelDebugCommand.TabIndex = 2;
            this.panelDebugCommand.Visible = false;
            // 
            // btnSaveStructure
            // 
            this.btnSaveStructure.AllUpperCase = false;
            this.btnSaveStructure.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSaveStructure.Depth = 0;
            this.btnSaveStructure.Icon = null;
            this.btnSaveStructure.Location = new System.Drawing.Point(4, 0);
            this.btnSaveStructure.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveStructure.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSaveStructure.Name = "btnSaveStructure";
            this.btnSaveStructure.Primary = false;
            this.btnSaveStructure.Size = new System.Drawing.Size(56, 27);
            this.btnSaveStructure.TabIndex = 0;
            this.btnSaveStructure.Text = "Save";
            this.btnSaveStructure.UseVisualStyleBackColor = true;
            this.btnSaveStructure.Visible = false;
            this.btnSaveStructure.Click += new System.EventHandler(this.btnSaveStructure_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AllUpperCase = false;
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCancel.Depth = 0;
            this.btnCancel.Icon = null;
            this.btnCancel.Location = new System.Drawing.Point(-42, 0);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(0);
            this.btnCancel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Primary = false;
            this.btnCancel.Size = new System.Drawing.Size(56, 27);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SyStructureBuilder
            // 
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SyStructureBuilder";
            this.Size = new System.Drawing.Size(590, 504);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelDebugCommand.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion


    }



}

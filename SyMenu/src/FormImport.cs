/*
 * Scans a chosen folder tree on a background thread and lists .exe, .jar, .cmd and .bat files, and
 * shortcuts whose existing target is one of these, as checkable nodes under folder nodes. The scan
 * thread never builds nodes itself: it posts AddFileNode without waiting and posts AddFolderNode
 * and waits for the returned node to use as the parent of deeper results. The thread field, the
 * abort flag, the ignore-pattern list and the tree's ImageList are shared between the two threads.
 * StartScan resets them before starting a thread, and ScanningEnded restores the controls
 * afterwards. Import gathers the checked file paths into ImportedProgramPaths and closes the
 * dialog so the caller can read them.
 */
using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using static SyMenu.Libraries.Entities.Themes;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.IconService;
using SyMenu.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace SyMenu
{
    /// <summary>
    /// This dialog scans a folder tree on a worker thread and lists importable programs as
    /// checkable nodes. Folder nodes have an empty Name; file nodes hold their full path in Name.
    /// </summary>
    public class FormImport : SyFormBanner
    {
        /// <summary>
        /// Holds the thread of the latest scan. The scan thread compares itself with this field, so
        /// a thread left from a cancelled scan stops once a new scan replaces it.
        /// </summary>
        private Thread threadScan;

        /// <summary>
        /// Name of the container the items go to, given by the caller. It is only shown, in the
        /// destination label set by Translate.
        /// </summary>
        private string _DestinationSyMenuContainer = string.Empty;

        /// <summary>
        /// Rebuilt by StartScan before the thread starts, then read by AddFileNode on the UI thread
        /// for every candidate file.
        /// </summary>
        private List<string> _IgnorePatternList = new List<string>();
        /// <summary>
        /// This flag is set on the UI thread and read by the scan thread.
        /// </summary>
        private bool abortThreadScanFolders;

        /// <summary>
        /// These delegates are invoked through BeginInvoke so the scan thread never touches the
        /// tree directly.
        /// </summary>
        private FormImport.AddFolderNodeDelegate addFolderNodeDelegate;

        private FormImport.AddFileNodeDelegate addFileNodeDelegate;

        private SyToolTip toolTip1;

        /// <summary>
        /// Holds the tooltip, so Dispose releases it along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private TreeView treeViewSyItem;
        private Label lblPathToScan;
        private SyTextbox txtPath;
        private SyMaterialButton btnRootPath;
        private Label lblDestinationContainer;
        private SyPictureBox picInfoBatchImport;
        private Label lblBatchImport;
        private SyCheckBox chkCheckAll;
        private SyCheckBox chkUncheckAll;
        /// <summary>
        /// Disabled while a scan runs, so the check buttons cannot walk a tree that is still
        /// growing.
        /// </summary>
        private FlowLayoutPanel pnlCheckboxSelector;
        private Label lblIgnorePattern;
        private SyTextbox txtIgnorePattern;
        private SyCheckBox chkCheckUpToLevel;
        private SyTextbox txtUpToLevel;
        /// <summary>
        /// Visible only between StartScan and ScanningEnded.
        /// </summary>
        private PictureBox picAnimation;
        private FlowLayoutPanel flowLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        /// <summary>
        /// Disabled during a scan, which keeps the path and patterns fixed while the thread uses
        /// them.
        /// </summary>
        private TableLayoutPanel tblFolderSelector;
        private SyMaterialButton btnExit;
        private SyMaterialButton btnImport;
        private SyMaterialButton btnCancel;
        private SyMaterialButton btnScanFolders;
        private FlowLayoutPanel flowLayoutPanel2;

        /// <summary>
        /// Returns nothing, so the scan thread posts it and moves on.
        /// </summary>
        private delegate void AddFileNodeDelegate(string nodeName, FileInfo file, Icon nodeIcon, TreeNode parentFolder);

        /// <summary>
        /// Returns the new node so the scan thread can wait for it with EndInvoke and pass it on as
        /// the parent of the folder's contents.
        /// </summary>
        private delegate TreeNode AddFolderNodeDelegate(string nodeName, TreeNode parentFolder);

        /// <summary>
        /// This list is rebuilt on each Import click and is read by the caller after the dialog
        /// closes. It stays empty if the user exits without importing.
        /// </summary>
        public List<string> ImportedProgramPaths
        {
            get;
            private set;
        }
        /// <summary>
        /// InitializeComponent has to run first because every later step uses the controls it
        /// creates. Translate runs last because it places the info icon from the label's final
        /// text.
        /// </summary>
        public FormImport(string currentFolderName) : base()
        {
            InitializeComponent();
            _DestinationSyMenuContainer = currentFolderName;
            Size = new System.Drawing.Size(550, 500);
            treeViewSyItem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            treeViewSyItem.ImageList = new System.Windows.Forms.ImageList();
            ImportedProgramPaths = new List<string>();
            // Import stays disabled until a scan produces at least one root node.
            btnImport.Enabled = false;
            btnCancel.Visible = false;
            // The Cancel and Scan buttons swap visibility while a scan runs.
            btnCancel.Location = btnScanFolders.Location;
            // Enabled even before any scan; with an empty tree the check buttons simply find no
            // nodes.
            pnlCheckboxSelector.Enabled = true;
            addFolderNodeDelegate = new FormImport.AddFolderNodeDelegate(AddFolderNode);
            addFileNodeDelegate = new FormImport.AddFileNodeDelegate(AddFileNode);
            // The scan path starts at the application folder, and the ignore patterns start as two
            // comma-separated wildcards that StartScan splits.
            txtPath.Text = ConfigurationHelper.AppFolder;
            txtIgnorePattern.Text = "*setup*.exe,*uninstall*.exe";
            picInfoBatchImport.Image = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Information);
            picAnimation.Visible = false;
            Translate();
        }

        /// <summary>
        /// This handler is also wired to the ignore-pattern box's Validating event. In both cases
        /// it reads and rewrites only the path box.
        /// </summary>
        private void txtPath_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Text that is not a valid path is left as typed. StartScan reports it later.
            try
            {
                // FullName normalizes the text, so for example "C:\Apps\..\Tools" becomes
                // "C:\Tools". A relative path is resolved against the process's current directory.
                DirectoryInfo directoryInfo = new DirectoryInfo(txtPath.Text);
                txtPath.Text = directoryInfo.FullName;
            }
            catch { }
        }

        private void btnRootPath_Click(object sender, EventArgs e)
        {
            // The helper is disposed when the dialog returns, whatever the outcome.
            using (GraphicalObjectHelper graphicalObjectHelper = new GraphicalObjectHelper())
            {
                // A path that does not exist is not passed to the dialog as its starting folder.
                var pathToOpen = ConfigurationHelper.RelativePathResolveSyMenuBase(txtPath.Text);
                if (!System.IO.Directory.Exists(pathToOpen))
                {
                    pathToOpen = null;
                }

                var folderSelected = graphicalObjectHelper.OpenFolderDialogAPI(pathToOpen, ConfigurationHelper.AppFolder, LangHelper.FormImport_folderBrowserDialog_SelectFolder, Handle, false);
                // An empty result leaves the current path as it was.
                if (!string.IsNullOrEmpty(folderSelected))
                {
                    txtPath.Text = folderSelected;
                }
            }
        }

        private void btnScanFolders_Click(object sender, EventArgs e)
        {
            StartScan();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            StopScan();
            // Controls are restored at once. The scan thread stops at its next flag check and
            // still posts its own ScanningEnded.
            ScanningEnded();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The cursor is reset only on the failure path, because on success the form closes.
            Cursor = Cursors.WaitCursor;
            ImportEntities();
            // With nothing checked the dialog stays open, so the caller never receives an empty
            // import.
            if (ImportedProgramPaths.Count == 0)
            {
                Cursor = Cursors.Arrow;
                MessageBox.Show(LangHelper.FormImport_msg_noApplication, LangHelper.FormImport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Close();
        }

        private void FormImport_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Close() from code reports UserClosing, so Exit and Import can close the form. Any
            // other close reason is cancelled. StopScan only raises the flag and does not wait for
            // the thread.
            if (e.CloseReason == System.Windows.Forms.CloseReason.ApplicationExitCall || e.CloseReason == System.Windows.Forms.CloseReason.WindowsShutDown || e.CloseReason == System.Windows.Forms.CloseReason.UserClosing)
            {
                StopScan();
                return;
            }
            e.Cancel = true;
        }

        /// <summary>
        /// Assigning Checked to a child inside the loop can raise AfterCheck again for that child.
        /// For a child folder, its own cascade then runs too and reaches the same state.
        /// </summary>
        private void treeViewSyItem_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Folder nodes are the only ones with an empty Name, because file nodes carry their
            // full path there. Checking a folder pushes its state down to every descendant; files
            // only change themselves.
            if (e.Node.Name == string.Empty)
            {
                treeViewSyItem.SuspendLayout();
                // The delegate is declared as null first so the anonymous method can call itself
                // through the variable.
                AppDelegate.RercursionSyTreeNodesDelegate rercursionSyTreeNodesDelegate = null;
                rercursionSyTreeNodesDelegate = delegate (TreeNodeCollection currentNodesCollection)
                {
                    foreach (TreeNode treeNode in currentNodesCollection)
                    {
                        treeNode.Checked = e.Node.Checked;
                        if (treeNode.Name == string.Empty)
                        {
                            rercursionSyTreeNodesDelegate.Invoke(treeNode.Nodes);
                        }
                    }
                };
                rercursionSyTreeNodesDelegate.Invoke(e.Node.Nodes);
                treeViewSyItem.ResumeLayout();
            }
        }

        /// <summary>
        /// Runs on the UI thread. Any invalid or missing path stops here with a message, before any
        /// control or state is changed.
        /// </summary>
        private void StartScan()
        {
            DirectoryInfo directoryInfo;
            try
            {
                // The constructor throws on empty text or illegal path characters, and that is
                // reported as "specify a folder".
                directoryInfo = new DirectoryInfo(txtPath.Text);
            }
            catch
            {
                MessageBox.Show(LangHelper.SyMenu_SpecifyFolder, LangHelper.FormImport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!directoryInfo.Exists)
            {
                string currentPathFolderAlreadyExistsError = string.Format(LangHelper.LaunchCommandHelper_msg_FolderDoesntExists, directoryInfo.FullName);
                MessageBox.Show(currentPathFolderAlreadyExistsError, LangHelper.FormImport, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Patterns may be separated by semicolons, commas or spaces, so a single pattern
            // cannot contain a space. The box is rewritten comma-separated. For example,
            // "*setup*.exe; *uninstall*.exe" becomes "*setup*.exe,*uninstall*.exe".
            string[] patterns = txtIgnorePattern.Text.Split(new char[] { ';', ',', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            _IgnorePatternList.Clear();
            _IgnorePatternList.AddRange(patterns);
            txtIgnorePattern.Text = string.Join(",", patterns);
            // Every input that the scan thread depends on, or that walks the tree, is disabled
            // until ScanningEnded.
            tblFolderSelector.Enabled = false;
            btnScanFolders.Visible = false;
            btnCancel.Visible = true;
            btnImport.Enabled = false;
            pnlCheckboxSelector.Enabled = false;
            treeViewSyItem.Nodes.Clear();
            // A fresh ImageList per scan makes image indices start at zero again, matching the
            // cleared tree.
            treeViewSyItem.ImageList = new System.Windows.Forms.ImageList();
            // threadScan is assigned before Start, so the new thread's identity check matches from
            // its first file. The flag is cleared before Start so an abort left from an earlier
            // scan does not stop the new thread at once.
            threadScan = new Thread(new ThreadStart(ScanFolders));
            abortThreadScanFolders = false;
            threadScan.Start();
            picAnimation.Visible = true;
        }

        /// <summary>
        /// Only raises the flag for a live thread and never joins it. The thread notices the flag
        /// at its next file or subfolder check.
        /// </summary>
        private void StopScan()
        {
            if (threadScan != null && threadScan.IsAlive)
            {
                abortThreadScanFolders = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread, either called directly by Cancel or posted by the scan thread.
        /// After a Cancel it can run twice, and both runs leave the same state.
        /// </summary>
        private void ScanningEnded()
        {
            tblFolderSelector.Enabled = true;
            btnScanFolders.Visible = true;
            btnCancel.Visible = false;
            // Import is enabled only when the scan produced at least one root node.
            btnImport.Enabled = treeViewSyItem.Nodes.Count > 0;
            pnlCheckboxSelector.Enabled = true;
            picAnimation.Visible = false;
        }

        /// <summary>
        /// Runs on the UI thread. The empty Name marks the node as a folder for AfterCheck and
        /// ImportEntities, and the bold font with the disabled colour sets it apart from files.
        /// </summary>
        private System.Windows.Forms.TreeNode AddFolderNode(string nodeName, System.Windows.Forms.TreeNode parentFolder)
        {
            // The same folder icon is appended once per folder node, so the image count grows with
            // every folder added.
            treeViewSyItem.ImageList.Images.Add(AppIconService.Instance.OpenFolderMenu);
            System.Windows.Forms.TreeNode treeNode = new System.Windows.Forms.TreeNode()
            {
                Text = nodeName,
                NodeFont = FontHelper.GetSyMenuCustomFont(EnumFontGraphicalObjects.GlobalContentApp, EnumFontAttributes.Bold),
                ForeColor = ColorsHelper.ForeColorDisabled
            };
            // The new image is the last one. For example, with three images in the list the node
            // uses index 2.
            treeNode.ImageIndex = (treeNode.SelectedImageIndex = treeViewSyItem.ImageList.Images.Count - 1);
            // The node at the top of the view is remembered before the insert and scrolled back
            // into view afterwards. This keeps the tree from jumping while it grows.
            System.Windows.Forms.TreeNode nodeYAfterAdd = treeViewSyItem.GetNodeAt(0, 0);

            treeViewSyItem.BeginUpdate();

            if (parentFolder == null)
            {
                treeViewSyItem.Nodes.Add(treeNode);
            }
            else
            {
                parentFolder.Nodes.Add(treeNode);
                // The parent is expanded on each insert so results show up while the scan runs.
                parentFolder.Expand();
            }

            if (nodeYAfterAdd != null) nodeYAfterAdd.EnsureVisible();
            treeViewSyItem.EndUpdate();

            return treeNode;
        }

        /// <summary>
        /// Runs on the UI thread, so filtering costs one directory listing per pattern for every
        /// candidate file. With the two default patterns, each file means two listings.
        /// </summary>
        private void AddFileNode(string nodeName, FileInfo file, Icon nodeIcon, System.Windows.Forms.TreeNode parentFolder)
        {
            // Each ignore pattern is tested by listing the file's own directory with that pattern
            // and looking for the file, ignoring case. For a shortcut this is the target's
            // directory. For example, "*setup*.exe" drops "C:\Apps\MySetup.exe". Any match skips
            // the node, and its icon is never added.
            foreach (string ignorePattern in _IgnorePatternList)
            {
                FileInfo[] matchingFiles = FilesFoldersHelper.GetFilesSafe(file.Directory, ignorePattern, SearchOption.TopDirectoryOnly);
                // The full paths are compared with case ignored, so a listing that returns
                // "MYSETUP.EXE" still matches "MySetup.exe".
                if (Array.FindIndex(matchingFiles, (FileInfo currFile) => String.Compare(currFile.FullName, file.FullName, true) == 0) >= 0)
                {
                    return;
                }
            }
            if (nodeIcon != null)
            {
                treeViewSyItem.ImageList.Images.Add(nodeIcon);
            }
            TreeNode treeNode = new TreeNode();
            treeNode.Text = nodeName;
            // The full path in Name marks this as a file node and is the value ImportEntities
            // returns. For a resolved shortcut it is the target's path.
            treeNode.Name = file.FullName;
            // The node takes the index of the last image in the list. A null icon (.jar) adds
            // nothing, so the node shows whichever image was added most recently.
            treeNode.ImageIndex = (treeNode.SelectedImageIndex = treeViewSyItem.ImageList.Images.Count - 1);
            TreeNode nodeYAfterAdd = treeViewSyItem.GetNodeAt(0, 0);
            treeViewSyItem.BeginUpdate();
            if (parentFolder == null)
            {
                treeViewSyItem.Nodes.Add(treeNode);
            }
            else
            {
                parentFolder.Nodes.Add(treeNode);
                parentFolder.Expand();
            }
            if (nodeYAfterAdd != null) nodeYAfterAdd.EnsureVisible();
            treeViewSyItem.EndUpdate();
        }

        /// <summary>
        /// Runs on the scan thread. Node changes go through BeginInvoke, and the recursion walks
        /// depth first, listing files before subfolders in each folder.
        /// </summary>
        private void ScanFolders()
        {
            AppDelegate.RercursionFoldersDelegate rercursionFoldersDelegate = null;
            rercursionFoldersDelegate = delegate (DirectoryInfo currentFolder, System.Windows.Forms.TreeNode currentNode)
            {
                try
                {
                    // Only this folder's own files are listed here; deeper levels come from the
                    // recursion over subfolders below.
                    FileInfo[] files = FilesFoldersHelper.GetFilesSafe(currentFolder, "*.*", SearchOption.TopDirectoryOnly);
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Cancellation is cooperative. The flag is read once per file and once per
                        // subfolder, so a listing already in progress still finishes.
                        if (abortThreadScanFolders || threadScan != Thread.CurrentThread)
                        {
                            return;
                        }
                        FileInfo file = files[i];
                        try
                        {
                            // A shortcut is swapped for its target only when the target file
                            // exists. The switch below then uses the target's extension, name and
                            // path. A broken or unreadable shortcut keeps the .lnk extension,
                            // matches no case and is dropped.
                            if (file.Extension.ToLower() == ".lnk")
                            {
                                // Path is the shortcut's target. The object is disposed right
                                // after the target is read.
                                using (ShellShortcut shellShortcut = new ShellShortcut(file.FullName))
                                {
                                    if (File.Exists(shellShortcut.Path))
                                    {
                                        file = new FileInfo(shellShortcut.Path);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                        string extension;
                        // Lower-casing makes ".EXE" and ".Bat" match. Any other extension,
                        // including an unresolved ".lnk", falls through with no node.
                        switch (extension = file.Extension.ToLower())
                        {
                            case ".exe":
                                // The icon is read from the executable on the scan thread, with
                                // the generic program icon as the fallback.
                                base.BeginInvoke(addFileNodeDelegate, new object[]
                                {
                                    file.Name,
                                    file,
                                    IconServiceHelper.GetIconFromFile(file.FullName, AppIconService.Instance.Program),
                                    currentNode
                                });
                                break;
                            case ".jar":
                                base.BeginInvoke(addFileNodeDelegate, new object[]
                                {
                                    file.Name,
                                    file,
                                    null,
                                    currentNode
                                });
                                break;
                            // Both script types share the command icon.
                            case ".cmd":
                            case ".bat":
                                base.BeginInvoke(addFileNodeDelegate, new object[]
                                {
                                    file.Name,
                                    file,
                                    AppIconService.Instance.Command,
                                    currentNode
                                });
                                break;
                        }
                    }
                }
                catch
                {
                    // A failure while listing or handling this folder's files also skips all of
                    // its subfolders.
                    return;
                }
                DirectoryInfo[] directories;
                try
                {
                    // A folder that cannot be listed, for example because access is denied, ends
                    // this level with no subfolder nodes.
                    directories = currentFolder.GetDirectories();
                }
                catch
                {
                    return;
                }
                for (int j = 0; j < directories.Length; j++)
                {
                    if (abortThreadScanFolders || threadScan != Thread.CurrentThread)
                    {
                        // break ends the loop here with the same effect as a return, since nothing
                        // follows it.
                        break;
                    }
                    DirectoryInfo folder = directories[j];
                    try
                    {
                        // A subfolder gets a node only if its whole subtree holds at least one
                        // .exe, .jar, .cmd, .bat or .lnk file. A .lnk counts even if its target is
                        // missing or of another type, so such a folder can appear with no
                        // children.
                        FileInfo[] directoryFiles = FilesFoldersHelper.GetFilesSafe(folder, "*.*", SearchOption.AllDirectories);
                        // For example, a folder holding only readme.txt plus sub\App.EXE counts 1
                        // and gets a node, while one holding only .txt and .dll files counts 0 and
                        // is skipped with its whole subtree.
                        int countDirectoryFiles = (
                            from f in directoryFiles
                            where f.Extension.ToLower() == ".exe" || f.Extension.ToLower() == ".jar" || f.Extension.ToLower() == ".cmd" || f.Extension.ToLower() == ".bat" || f.Extension.ToLower() == ".lnk"
                            select f).Count<FileInfo>();
                        if (countDirectoryFiles > 0)
                        {
                            // The scan thread waits for the folder node because the child files
                            // and subfolders need the returned TreeNode as their parent. File
                            // nodes are posted without waiting, and BeginInvoke runs posts in
                            // order, so they are still added before this folder node.
                            IAsyncResult asyncResultSScanning = BeginInvoke(addFolderNodeDelegate, new object[]
                            {
                                folder.Name,
                                currentNode
                            });
                            // Blocks the scan thread until the UI thread has run AddFolderNode and
                            // returned the node.
                            System.Windows.Forms.TreeNode treeNodeAdded = (System.Windows.Forms.TreeNode)EndInvoke(asyncResultSScanning);
                            rercursionFoldersDelegate.Invoke(folder, treeNodeAdded);
                        }
                    }
                    catch
                    {
                    }
                }
            };
            // The root folder itself gets no node. Its files and qualifying subfolders become
            // top-level nodes because the parent is null.
            DirectoryInfo directory = new DirectoryInfo(txtPath.Text);
            rercursionFoldersDelegate(directory, null);
            // This is posted after any abort and when nothing was found. Being queued behind all
            // node additions, it sees the final node count when it enables Import.
            try
            {
                // A thread replaced by a newer scan posts nothing, so only the current scan
                // restores the controls.
                if (threadScan == Thread.CurrentThread)
                {
                    BeginInvoke(new AppDelegate.CallbackFromSecondaryThread(ScanningEnded));
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Only checked file nodes are collected, in tree order. Folders are always descended into,
        /// whatever their own check state.
        /// </summary>
        private void ImportEntities()
        {
            // A fresh list on each click means that an Import with nothing checked leaves an empty
            // list, not an earlier result.
            ImportedProgramPaths = new List<string>();
            AppDelegate.RercursionSyTreeNodesDelegate rercursionSyTreeNodesDelegate = null;
            rercursionSyTreeNodesDelegate = delegate (TreeNodeCollection nodes)
            {
                foreach (TreeNode treeNode in nodes)
                {
                    if (treeNode.Name == string.Empty)
                    {
                        rercursionSyTreeNodesDelegate.Invoke(treeNode.Nodes);
                    }
                    else
                    {
                        if (!treeNode.Checked)
                        {
                            continue;
                        }

                        // The stored path is the file's path, or the target's path for a shortcut.
                        ImportedProgramPaths.Add(treeNode.Name);
                    }
                }
            };
            rercursionSyTreeNodesDelegate(treeViewSyItem.Nodes);
        }

        /// <summary>
        /// Sets every visible text from LangHelper and then lays out the info icon, which depends
        /// on the label text just set.
        /// </summary>
        public override void Translate()
        {
            base.Translate();
            Text = LangHelper.FormImport;
            btnScanFolders.Text = LangHelper.FormImport_btnScanFolders;
            btnImport.Text = LangHelper.FormImport_btnImport;
            btnCancel.Text = LangHelper.FormGeneric_Cancel;
            btnExit.Text = LangHelper.FormGeneric_Exit;
            // The destination label joins the translated prefix and the container name with a
            // space.
            lblDestinationContainer.Text = LangHelper.FormImport_lblDestinationContainer + " " + _DestinationSyMenuContainer;
            lblPathToScan.Text = LangHelper.FormImport_lblPathToScan;
            lblIgnorePattern.Text = LangHelper.FormImport_lblIgnorePattern;
            lblBatchImport.Text = LangHelper.FormImport_lblBatchImport;
            chkCheckAll.Text = LangHelper.FormImport_chkCheckAll;
            chkUncheckAll.Text = LangHelper.FormImport_chkUncheckAll;
            chkCheckUpToLevel.Text = LangHelper.FormImport_chkCheckUpToLevel;

            toolTip1.SetToolTip(btnRootPath, LangHelper.FormImport_btnRootPathTooltip);
            toolTip1.Active = true;
            picInfoBatchImport.SetTooltip(Text, LangHelper.FormImport_picInfoBatchImport);

            // The info icon is placed directly to the right of the label, using the label's
            // current location and width.
            picInfoBatchImport.Location = new System.Drawing.Point(
                lblBatchImport.Location.X + lblBatchImport.Size.Width,
                lblBatchImport.Location.Y
            );

            lblBatchImport.Font = FontHelper.GetSyMenuCustomFont(
                  EnumFontGraphicalObjects.GlobalContentApp,
                  EnumFontAttributes.Bold
            );
            lblBatchImport.ForeColor = ColorRepository.ForeColorTitle;
        }

        private void chkCheckAll_Click(object sender, EventArgs e)
        {
            // 100000 is used as a depth no tree reaches, so every node is checked.
            CheckUncheckNodes(treeViewSyItem.Nodes, 100000);
        }

        private void chkUncheckAll_Click(object sender, EventArgs e)
        {
            // A depth of 0 sets every root node to false. Each folder's AfterCheck cascade then
            // clears its subtree.
            CheckUncheckNodes(treeViewSyItem.Nodes, 0);
        }

        private void chkCheckUpToLevel_Click(object sender, EventArgs e)
        {
            // Empty or unparsable text leaves the tree unchanged.
            if (txtUpToLevel.Text != string.Empty)
            {
                int upToLevel = 0;
                if (int.TryParse(txtUpToLevel.Text, out upToLevel))
                {
                    CheckUncheckNodes(treeViewSyItem.Nodes, upToLevel);
                }
            }
        }

        /// <summary>
        /// File nodes count as levels just like folders, so a file at the root is level 1. maxLevel
        /// drops by one per level, so Check-all's 100000 stays positive at any depth.
        /// </summary>
        private void CheckUncheckNodes(TreeNodeCollection nodes, int maxLevel)
        {
            foreach (System.Windows.Forms.TreeNode currentNode in nodes)
            {
                // Level counting starts at the roots. For example, maxLevel 2 checks the roots and
                // their children and unchecks everything deeper, and 0 unchecks all. Setting
                // Checked on a folder first fires the AfterCheck cascade over its whole subtree.
                // The recursive call below then overwrites deeper levels.
                currentNode.Checked = (maxLevel > 0);

                // Leaf nodes stop the recursion; only folders with children descend.
                if (currentNode.Nodes.Count > 0)
                {
                    CheckUncheckNodes(currentNode.Nodes, maxLevel - 1);
                }
            }
        }

        /// <summary>
        /// Top-row digits (48–57) and keypad digits (96–105) pass, along with the editing and arrow
        /// keys listed below. Every other key press is suppressed. With MaxLength 2 the level stays
        /// within 0–99.
        /// </summary>
        private void txtUpToLevel_KeyDown(object sender, KeyEventArgs e)
        {
            int keyValue = e.KeyValue;
            if ((keyValue >= 48 && keyValue <= 57) || (keyValue >= 96 && keyValue <= 105))
            {
                return;
            }
            // Only caret movement and deletion keys are let through besides digits, so the box can
            // be edited but not filled with letters.
            switch (e.KeyCode)
            {
                case System.Windows.Forms.Keys.Back:
                case System.Windows.Forms.Keys.Delete:
                case System.Windows.Forms.Keys.End:
                case System.Windows.Forms.Keys.Home:
                case System.Windows.Forms.Keys.Left:
                case System.Windows.Forms.Keys.Right:
                    return;
                default:
                    e.SuppressKeyPress = true;
                    return;
            }
        }

        private void txtUpToLevel_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A level of "0" is cleared. The level click handler ignores empty text, so it cannot
            // silently uncheck everything.
            if (txtUpToLevel.Text == "0")
            {
                // Clearing happens when focus leaves the box, before the next click on the level
                // checkbox reads it.
                txtUpToLevel.Text = string.Empty;
            }
        }

        /// <summary>
        /// Only the components container is disposed here; the child controls are released by the
        /// base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column, eight-row outer table: title row, folder selector, check-button
        /// panel, then the tree in columns 0 to 1 beside the buttons in column 2. The check boxes
        /// have AutoCheck off, so they act as buttons whose own check mark never changes on click.
        /// Cancel is placed at row 4 here, but the constructor moves it onto the Scan button's
        /// spot.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormImport));
            toolTip1 = new SyToolTip(components);
            picAnimation = new PictureBox();
            pnlCheckboxSelector = new FlowLayoutPanel();
            chkCheckAll = new SyCheckBox();
            chkUncheckAll = new SyCheckBox();
            chkCheckUpToLevel = new SyCheckBox();
            txtUpToLevel = new SyTextbox();
            lblBatchImport = new Label();
            txtPath = new SyTextbox();
            lblPathToScan = new Label();
            btnRootPath = new SyMaterialButton();
            lblIgnorePattern = new Label();
            txtIgnorePattern = new SyTextbox();
            lblDestinationContainer = new Label();
            treeViewSyItem = new TreeView();
            picInfoBatchImport = new SyPictureBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            tblFolderSelector = new TableLayoutPanel();
            btnExit = new SyMaterialButton();
            btnImport = new SyMaterialButton();
            btnCancel = new SyMaterialButton();
            btnScanFolders = new SyMaterialButton();
            flowLayoutPanel2 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)picAnimation).BeginInit();
            pnlCheckboxSelector.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoBatchImport).BeginInit();
            flowLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            tblFolderSelector.SuspendLayout();
            flowLayoutPanel2.SuspendLayout();
            SuspendLayout();
            // 
            // toolTip1
            // 
            toolTip1.ShowAlways = true;
            // 
            // picAnimation
            // 
            picAnimation.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            picAnimation.Image = (Image)resources.GetObject("picAnimation.Image");
            picAnimation.Location = new System.Drawing.Point(500, 112);
            picAnimation.Name = "picAnimation";
            picAnimation.Size = new System.Drawing.Size(23, 15);
            picAnimation.TabIndex = 12;
            picAnimation.TabStop = false;
            // 
            // pnlCheckboxSelector
            // 
            pnlCheckboxSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlCheckboxSelector.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(pnlCheckboxSelector, 3);
            pnlCheckboxSelector.Controls.Add(chkCheckAll);
            pnlCheckboxSelector.Controls.Add(chkUncheckAll);
            pnlCheckboxSelector.Controls.Add(flowLayoutPanel2);
            pnlCheckboxSelector.Location = new System.Drawing.Point(0, 109);
            pnlCheckboxSelector.Margin = new Padding(0, 0, 0, 5);
            pnlCheckboxSelector.Name = "pnlCheckboxSelector";
            pnlCheckboxSelector.Size = new System.Drawing.Size(497, 27);
            pnlCheckboxSelector.TabIndex = 2;
            // 
            // chkCheckAll
            // 
            chkCheckAll.AutoCheck = false;
            chkCheckAll.AutoSize = true;
            chkCheckAll.Checked = true;
            chkCheckAll.CheckState = CheckState.Checked;
            chkCheckAll.Font = new Font("Segoe UI", 9f);
            chkCheckAll.Location = new System.Drawing.Point(0, 0);
            chkCheckAll.Margin = new Padding(0);
            chkCheckAll.Name = "chkCheckAll";
            chkCheckAll.Ripple = false;
            chkCheckAll.Size = new System.Drawing.Size(96, 25);
            chkCheckAll.TabIndex = 0;
            chkCheckAll.Text = "Check all";
            chkCheckAll.UseVisualStyleBackColor = true;
            chkCheckAll.Click += new EventHandler(chkCheckAll_Click);
            // 
            // chkUncheckAll
            // 
            chkUncheckAll.AutoCheck = false;
            chkUncheckAll.AutoSize = true;
            chkUncheckAll.Font = new Font("Segoe UI", 9f);
            chkUncheckAll.Location = new System.Drawing.Point(96, 0);
            chkUncheckAll.Margin = new Padding(0);
            chkUncheckAll.Name = "chkUncheckAll";
            chkUncheckAll.Ripple = false;
            chkUncheckAll.Size = new System.Drawing.Size(114, 25);
            chkUncheckAll.TabIndex = 1;
            chkUncheckAll.Text = "Uncheck all";
            chkUncheckAll.UseVisualStyleBackColor = true;
            chkUncheckAll.Click += new EventHandler(chkUncheckAll_Click);
            // 
            // chkCheckUpToLevel
            // 
            chkCheckUpToLevel.AutoCheck = false;
            chkCheckUpToLevel.AutoSize = true;
            chkCheckUpToLevel.Checked = true;
            chkCheckUpToLevel.CheckState = CheckState.Indeterminate;
            chkCheckUpToLevel.Font = new Font("Segoe UI", 9f);
            chkCheckUpToLevel.Location = new System.Drawing.Point(0, 0);
            chkCheckUpToLevel.Margin = new Padding(0);
            chkCheckUpToLevel.Name = "chkCheckUpToLevel";
            chkCheckUpToLevel.Ripple = false;
            chkCheckUpToLevel.Size = new System.Drawing.Size(181, 25);
            chkCheckUpToLevel.TabIndex = 1;
            chkCheckUpToLevel.Text = "Check up to level ->";
            chkCheckUpToLevel.UseVisualStyleBackColor = true;
            chkCheckUpToLevel.Click += new EventHandler(chkCheckUpToLevel_Click);
            // 
            // txtUpToLevel
            // 
            txtUpToLevel.BorderColor = Color.Silver;
            txtUpToLevel.Location = new System.Drawing.Point(181, 0);
            txtUpToLevel.Margin = new Padding(0);
            txtUpToLevel.MaxLength = 2;
            txtUpToLevel.Name = "txtUpToLevel";
            txtUpToLevel.Size = new System.Drawing.Size(38, 27);
            txtUpToLevel.TabIndex = 1;
            txtUpToLevel.Text = "2";
            txtUpToLevel.KeyDown += new KeyEventHandler(txtUpToLevel_KeyDown);
            txtUpToLevel.Validating += new System.ComponentModel.CancelEventHandler(txtUpToLevel_Validating);
            // 
            // lblBatchImport
            // 
            lblBatchImport.AutoSize = true;
            lblBatchImport.Location = new System.Drawing.Point(3, 0);
            lblBatchImport.Name = "lblBatchImport";
            lblBatchImport.Size = new System.Drawing.Size(207, 20);
            lblBatchImport.TabIndex = 0;
            lblBatchImport.Text = "Batch import items in SyMenu";
            // 
            // txtPath
            // 
            txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtPath.BorderColor = Color.Silver;
            txtPath.Location = new System.Drawing.Point(113, 25);
            txtPath.Margin = new Padding(0, 0, 5, 5);
            txtPath.MaxLength = 250;
            txtPath.Name = "txtPath";
            txtPath.Size = new System.Drawing.Size(385, 27);
            txtPath.TabIndex = 3;
            txtPath.Validating += new System.ComponentModel.CancelEventHandler(txtPath_Validating);
            // 
            // lblPathToScan
            // 
            lblPathToScan.AutoSize = true;
            lblPathToScan.Location = new System.Drawing.Point(3, 25);
            lblPathToScan.Name = "lblPathToScan";
            lblPathToScan.Size = new System.Drawing.Size(91, 20);
            lblPathToScan.TabIndex = 2;
            lblPathToScan.Text = "Path to scan:";
            // 
            // btnRootPath
            // 
            btnRootPath.AllUpperCase = false;
            btnRootPath.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnRootPath.DialogResult = DialogResult.Cancel;
            btnRootPath.Location = new System.Drawing.Point(503, 25);
            btnRootPath.Margin = new Padding(0);
            btnRootPath.Name = "btnRootPath";
            btnRootPath.Primary = false;
            btnRootPath.Size = new System.Drawing.Size(23, 23);
            btnRootPath.TabIndex = 4;
            btnRootPath.Text = "...";
            btnRootPath.Click += new EventHandler(btnRootPath_Click);
            // 
            // lblIgnorePattern
            // 
            lblIgnorePattern.AutoSize = true;
            lblIgnorePattern.Location = new System.Drawing.Point(3, 57);
            lblIgnorePattern.Name = "lblIgnorePattern";
            lblIgnorePattern.Size = new System.Drawing.Size(107, 20);
            lblIgnorePattern.TabIndex = 5;
            lblIgnorePattern.Text = "Ignore pattern:";
            // 
            // txtIgnorePattern
            // 
            txtIgnorePattern.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtIgnorePattern.BorderColor = Color.Silver;
            txtIgnorePattern.Location = new System.Drawing.Point(113, 57);
            txtIgnorePattern.Margin = new Padding(0, 0, 5, 5);
            txtIgnorePattern.MaxLength = 250;
            txtIgnorePattern.Name = "txtIgnorePattern";
            txtIgnorePattern.Size = new System.Drawing.Size(385, 27);
            txtIgnorePattern.TabIndex = 5;
            txtIgnorePattern.Validating += new System.ComponentModel.CancelEventHandler(txtPath_Validating);
            // 
            // lblDestinationContainer
            // 
            lblDestinationContainer.AutoSize = true;
            tblFolderSelector.SetColumnSpan(lblDestinationContainer, 4);
            lblDestinationContainer.Location = new System.Drawing.Point(3, 0);
            lblDestinationContainer.Margin = new Padding(3, 0, 3, 5);
            lblDestinationContainer.Name = "lblDestinationContainer";
            lblDestinationContainer.Size = new System.Drawing.Size(210, 20);
            lblDestinationContainer.TabIndex = 1;
            lblDestinationContainer.Text = "Destination SyMenu container:";
            // 
            // treeViewSyItem
            // 
            treeViewSyItem.AllowDrop = true;
            treeViewSyItem.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            treeViewSyItem.CheckBoxes = true;
            tableLayoutPanel2.SetColumnSpan(treeViewSyItem, 2);
            treeViewSyItem.HideSelection = false;
            treeViewSyItem.Location = new System.Drawing.Point(0, 141);
            treeViewSyItem.Margin = new Padding(0);
            treeViewSyItem.Name = "treeViewSyItem";
            tableLayoutPanel2.SetRowSpan(treeViewSyItem, 5);
            treeViewSyItem.Size = new System.Drawing.Size(420, 291);
            treeViewSyItem.TabIndex = 3;
            treeViewSyItem.AfterCheck += new TreeViewEventHandler(treeViewSyItem_AfterCheck);
            // 
            // picInfoBatchImport
            // 
            picInfoBatchImport.Location = new System.Drawing.Point(216, 0);
            picInfoBatchImport.Margin = new Padding(3, 0, 3, 0);
            picInfoBatchImport.Name = "picInfoBatchImport";
            picInfoBatchImport.Size = new System.Drawing.Size(16, 16);
            picInfoBatchImport.TabIndex = 11;
            picInfoBatchImport.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            flowLayoutPanel1.AutoSize = true;
            tableLayoutPanel2.SetColumnSpan(flowLayoutPanel1, 4);
            flowLayoutPanel1.Controls.Add(lblBatchImport);
            flowLayoutPanel1.Controls.Add(picInfoBatchImport);
            flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            flowLayoutPanel1.Margin = new Padding(0);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new System.Drawing.Size(526, 20);
            flowLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.ColumnCount = 4;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            // The two last columns have fixed widths that together give the buttons spanning them
            // their width (100 plus margins), the last one fitting the animation; Mono gives an
            // auto-sized column that only spanning controls fill no width at all.
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 77f));
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 29f));
            tableLayoutPanel2.Controls.Add(treeViewSyItem, 0, 3);
            tableLayoutPanel2.Controls.Add(tblFolderSelector, 0, 1);
            tableLayoutPanel2.Controls.Add(btnExit, 2, 7);
            tableLayoutPanel2.Controls.Add(btnImport, 2, 6);
            tableLayoutPanel2.Controls.Add(pnlCheckboxSelector, 0, 2);
            tableLayoutPanel2.Controls.Add(btnCancel, 2, 4);
            tableLayoutPanel2.Controls.Add(flowLayoutPanel1, 0, 0);
            tableLayoutPanel2.Controls.Add(btnScanFolders, 2, 3);
            tableLayoutPanel2.Controls.Add(picAnimation, 3, 2);
            tableLayoutPanel2.Location = new System.Drawing.Point(12, 56);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 8;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new System.Drawing.Size(526, 432);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // tblFolderSelector
            // 
            tblFolderSelector.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tblFolderSelector.AutoSize = true;
            tblFolderSelector.ColumnCount = 3;
            tableLayoutPanel2.SetColumnSpan(tblFolderSelector, 4);
            tblFolderSelector.ColumnStyles.Add(new ColumnStyle());
            tblFolderSelector.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tblFolderSelector.ColumnStyles.Add(new ColumnStyle());
            tblFolderSelector.Controls.Add(btnRootPath, 2, 1);
            tblFolderSelector.Controls.Add(txtPath, 1, 1);
            tblFolderSelector.Controls.Add(txtIgnorePattern, 1, 2);
            tblFolderSelector.Controls.Add(lblPathToScan, 0, 1);
            tblFolderSelector.Controls.Add(lblIgnorePattern, 0, 2);
            tblFolderSelector.Controls.Add(lblDestinationContainer, 0, 0);
            tblFolderSelector.Location = new System.Drawing.Point(0, 20);
            tblFolderSelector.Margin = new Padding(0);
            tblFolderSelector.Name = "tblFolderSelector";
            tblFolderSelector.RowCount = 3;
            tblFolderSelector.RowStyles.Add(new RowStyle());
            tblFolderSelector.RowStyles.Add(new RowStyle());
            tblFolderSelector.RowStyles.Add(new RowStyle());
            tblFolderSelector.Size = new System.Drawing.Size(526, 89);
            tblFolderSelector.TabIndex = 1;
            // 
            // btnExit
            // 
            btnExit.AllUpperCase = false;
            btnExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnExit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.SetColumnSpan(btnExit, 2);
            btnExit.Location = new System.Drawing.Point(423, 404);
            btnExit.Name = "btnExit";
            btnExit.Primary = false;
            btnExit.Size = new System.Drawing.Size(100, 25);
            btnExit.TabIndex = 7;
            btnExit.Text = "Exit";
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // btnImport
            // 
            btnImport.AllUpperCase = false;
            btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnImport.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.SetColumnSpan(btnImport, 2);
            btnImport.Location = new System.Drawing.Point(423, 373);
            btnImport.Name = "btnImport";
            btnImport.Primary = false;
            btnImport.Size = new System.Drawing.Size(100, 25);
            btnImport.TabIndex = 6;
            btnImport.Text = "Import Items";
            btnImport.Click += new EventHandler(btnImport_Click);
            // 
            // btnCancel
            // 
            btnCancel.AllUpperCase = false;
            btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.SetColumnSpan(btnCancel, 2);
            btnCancel.ImageAlign = ContentAlignment.MiddleRight;
            btnCancel.Location = new System.Drawing.Point(423, 175);
            btnCancel.Name = "btnCancel";
            btnCancel.Primary = false;
            btnCancel.Size = new System.Drawing.Size(100, 25);
            btnCancel.TabIndex = 5;
            btnCancel.Text = "Cancel";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnScanFolders
            // 
            btnScanFolders.AllUpperCase = false;
            btnScanFolders.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnScanFolders.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.SetColumnSpan(btnScanFolders, 2);
            btnScanFolders.Location = new System.Drawing.Point(423, 144);
            btnScanFolders.Name = "btnScanFolders";
            btnScanFolders.Primary = false;
            btnScanFolders.Size = new System.Drawing.Size(100, 25);
            btnScanFolders.TabIndex = 4;
            btnScanFolders.Text = "Start Scan";
            btnScanFolders.Click += new EventHandler(btnScanFolders_Click);
            // 
            // flowLayoutPanel2
            // 
            flowLayoutPanel2.AutoSize = true;
            flowLayoutPanel2.Controls.Add(chkCheckUpToLevel);
            flowLayoutPanel2.Controls.Add(txtUpToLevel);
            flowLayoutPanel2.Location = new System.Drawing.Point(210, 0);
            flowLayoutPanel2.Margin = new Padding(0);
            flowLayoutPanel2.Name = "flowLayoutPanel2";
            flowLayoutPanel2.Size = new System.Drawing.Size(219, 27);
            flowLayoutPanel2.TabIndex = 2;
            // 
            // FormImport
            // 
            ClientSize = new System.Drawing.Size(550, 500);
            Controls.Add(tableLayoutPanel2);
            MinimumSize = new System.Drawing.Size(550, 500);
            Name = "FormImport";
            SizeGripStyle = SizeGripStyle.Hide;
            Text = "SyMenu Import";
            FormClosing += new FormClosingEventHandler(FormImport_FormClosing);
            ((System.ComponentModel.ISupportInitialize)picAnimation).EndInit();
            pnlCheckboxSelector.ResumeLayout(false);
            pnlCheckboxSelector.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)picInfoBatchImport).EndInit();
            flowLayoutPanel1.ResumeLayout(false);
            flowLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            tblFolderSelector.ResumeLayout(false);
            tblFolderSelector.PerformLayout();
            flowLayoutPanel2.ResumeLayout(false);
            flowLayoutPanel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

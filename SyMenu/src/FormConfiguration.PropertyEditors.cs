/*
 * Event handlers and helpers behind the item property editor of the configuration form: choosing
 * paths through folder and file dialogs, filling the description or version from file metadata or
 * a web page title, downloading a favicon, picking a built-in folder icon from a popup list,
 * managing file extensions and rebinding the advanced-parameter controls. Each handler branches on
 * the runtime type of treeViewSyItem.CurrEntity, so the same button behaves differently for
 * folders, programs, documents and links. Paths shown in the textboxes are kept encoded relative
 * to the SyMenu base and resolved before any file-system check. The description is edited in a
 * larger overlay textbox, txtDescriptionExtended, which opens when txtDescription gets focus and
 * writes back when it loses focus; the _IsEnteringDescriptionByCode flag stops the overlay from
 * reopening when focus comes back by code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Plugin.Resources;

namespace SyMenu
{
    public partial class FormConfiguration : SyForm
    {
        /// <summary>
        /// Opens a folder dialog for a SyFolder, or a file dialog for a SyProgramCmd or SyDocument,
        /// stores the chosen path encoded, and suggests a name from it; folderPath carries that
        /// suggested name in both branches.
        /// </summary>
        private void btnPath_Click(object sender, EventArgs e)
        {
            string folderPath = string.Empty;
            string filePath = string.Empty;

            using (GraphicalObjectHelper graphicalObjectHelper = new GraphicalObjectHelper())
            {
                if (treeViewSyItem.CurrEntity is SyFolder)
                {
                    string currPath = ConfigurationHelper.RelativePathResolveSyMenuBase(txtPath.Text);
                    // A resolved path that is not an existing directory becomes null, so the
                    // dialog is never handed a folder that is missing.
                    if (!System.IO.Directory.Exists(currPath)) currPath = null;

                    filePath = graphicalObjectHelper.OpenFolderDialogAPI(currPath, ConfigurationHelper.AppFolder, LangHelper.FormConfiguration_folderBrowserDialog_SelectFolder, Handle, true);

                    if (!String.IsNullOrEmpty(filePath))
                    {
                        try
                        {
                            txtPath.Text = ConfigurationHelper.RelativePathEncodeSyMenuBase(filePath);
                            // DirectoryInfo.Name keeps only the last segment, so a chosen
                            // C:\Tools\Editors suggests the name "Editors".
                            folderPath = new DirectoryInfo(ConfigurationHelper.RelativePathResolveSyMenuBase(txtPath.Text)).Name + "";
                        }
                        catch
                        {
                        }
                    }
                }
                if (treeViewSyItem.CurrEntity is SyProgramCmd || treeViewSyItem.CurrEntity is SyDocument)
                {
                    string currFile = null;
                    string currFolder = null;
                    string currPath = ConfigurationHelper.RelativePathResolveSyMenuBase(txtPath.Text);
                    // The dialog is preselected on the current file only when it exists; otherwise
                    // both the file and the folder stay null.
                    if (File.Exists(currPath))
                    {
                        FileInfo file = new FileInfo(currPath);
                        currFile = file.Name;
                        currFolder = file.DirectoryName;

                    }

                    filePath = graphicalObjectHelper.OpenFileDialogAPI(currFolder, currFile, null, LangHelper.FormConfiguration_openFileDialog_SelectFile, Handle);

                    if (!String.IsNullOrEmpty(filePath))
                    {
                        try
                        {
                            txtPath.Text = ConfigurationHelper.RelativePathEncodeSyMenuBase(filePath);
                            folderPath = Path.GetFileNameWithoutExtension(filePath);

                            // An icon is extracted from the chosen file only when no icon path is
                            // set yet, so an icon the user already picked is kept.
                            if (txtPathIcon.Text.Length == 0)
                            {
                                //carico l'icona dell'exe uscito dalla selezione
                                ExtractIconFromExePathFile(filePath);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // The name is filled only when it is still empty, e.g. picking C:\Apps\notepad++.exe
            // with an empty name gives "notepad++".
            if (txtName.Text.Length == 0 && folderPath.Length > 0)
            {
                txtName.Text = folderPath;
            }
        }

        /// <summary>
        /// For a program, the description is taken from the file's version resource; for a link, it
        /// is taken from the downloaded page title.
        /// </summary>
        private void btnDescription_Click(object sender, EventArgs e)
        {
            if (treeViewSyItem.CurrEntity is SyProgramCmd)
            {
                string fileName = ((SyProgramCmd)treeViewSyItem.CurrEntity).PathReal;
                Tuple<string, string> fileDescriptors = FilesFoldersHelper.GetFileVersion(fileName);
                if (!string.IsNullOrEmpty(fileDescriptors.Item2))
                {
                    // Item2 of the GetFileVersion tuple is used as the description, and it
                    // replaces the text while keeping the hashtags already typed.
                    txtDescription.Text = HashtagHelper.ReplaceTextPreservingHashtags(txtDescription.Text, fileDescriptors.Item2);
                }
            }

            if (treeViewSyItem.CurrEntity is SyLink)
            {
                string url = txtUrl.Text;
                if (!string.IsNullOrEmpty(url))
                {
                    if (!RegexHelper.CheckProtocolUrlString(url))
                    {
                        url = "http://" + url;
                    }

                    // Unlike the program branch, the page title replaces the whole description,
                    // hashtags included.
                    txtDescription.Text = WebPageDownloaderHelper.DownloadTitle(url);
                }
            }
        }

        private void TxtDescription_Enter(object sender, EventArgs e)
        {
            // The flag is set only by the Tab handler of the overlay: focus is passed on to the
            // next control, or the previous one when Shift is held, so that the overlay is not
            // opened again.
            if (_IsEnteringDescriptionByCode)
            {
                _IsEnteringDescriptionByCode = false;
                if (ModifierKeys == Keys.Shift)
                {
                    SendKeys.Send("+{TAB}");
                }
                else
                {
                    SendKeys.Send("{TAB}");
                }
            }
            else
            {
                //setto posizione del textbox
                txtDescriptionExtended.Location = txtDescription.FindForm().PointToClient(txtDescription.Parent.PointToScreen(txtDescription.Location));
                // The overlay is placed exactly over txtDescription in form client coordinates,
                // keeps its width and is 300 pixels tall, starting with the current text.
                txtDescriptionExtended.Size = new Size(txtDescription.Width, 300);
                txtDescriptionExtended.Text = txtDescription.Text;
                txtDescriptionExtended.Visible = true;

                // Focus is requested from a background thread through BeginInvoke, so the call is
                // queued and runs on the UI thread after the current Enter event has finished; any
                // exception from BeginInvoke is ignored.
                var oThread = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        BeginInvoke(new MethodInvoker(delegate ()
                        {
                            txtDescriptionExtended.Focus();
                        }));
                    }
                    catch
                    {
                    }

                }));
                oThread.IsBackground = true;
                oThread.Start();
            }
        }

        private void TxtDescriptionExtended_KeyDown(object sender, KeyEventArgs e)
        {
            //premo TAB, term+TAB oppure term+SHIFT+TAB
            if (e.KeyCode == Keys.Tab)
            {
                // Tab is marked handled so the default focus move does not happen; the flag makes
                // the coming Enter of txtDescription forward focus, and it reads the Shift state
                // itself.
                _IsEnteringDescriptionByCode = true;
                e.Handled = true;
                txtDescription.Focus();
            }

            // Ctrl+A selects the whole overlay text.
            if (e.KeyCode == Keys.A && e.Modifiers == Keys.Control)
            {
                txtDescriptionExtended.SelectAll();
            }
        }

        private void TxtDescriptionExtended_LostFocus(object sender, EventArgs e)
        {
            // This is the only place where overlay edits are copied back to txtDescription.
            txtDescription.Text = txtDescriptionExtended.Text;
            txtDescriptionExtended.Visible = false;
        }

        /// <summary>
        /// Fills the version of a program from Item1 of its file version data; an empty value
        /// leaves the textbox unchanged.
        /// </summary>
        private void btnVersion_Click(object sender, EventArgs e)
        {
            if (treeViewSyItem.CurrEntity is SyProgramCmd)
            {
                string fileName = ((SyProgramCmd)treeViewSyItem.CurrEntity).PathReal;
                Tuple<string, string> fileDescriptors = FilesFoldersHelper.GetFileVersion(fileName);
                if (!string.IsNullOrEmpty(fileDescriptors.Item1))
                {
                    txtVersion.Text = fileDescriptors.Item1;
                }
            }
        }

        private void ExtractIconFromExePathFile(string fullPathContainerFile)
        {
            try
            {
                // Extracts the icon from the resolved file, with AppIconService.Instance.Default
                // passed as the fallback, then stores its path encoded relative to the SyMenu
                // base.
                SyIcon syIcon = AppIconService.Instance.ExtractIconFromFile(ConfigurationHelper.RelativePathResolveSyMenuBase(fullPathContainerFile), AppIconService.Instance.Default);
                syIcon.FilePathIcon = ConfigurationHelper.RelativePathEncodeSyMenuBase(syIcon.FilePathIcon);

                txtPathIcon.Text = syIcon.FilePathIcon;
                ConvertIconToBitmap(syIcon.IconObject);
            }
            catch
            {
            }

            // The tree is reloaded even when extraction fails, so the current entity is shown
            // again.
            treeViewSyItem.LoadTree(treeViewSyItem.CurrEntity);
        }

        private void btnWorkingDir_Click(object sender, EventArgs e)
        {
            // Working-directory picker; the folder it chooses is resolved against the program's
            // own location.
            ManagedAdvancedParams(txtWorkingDir, LangHelper.FormConfiguration_folderBrowserDialog_SelectWorkingDir);
        }

        private void ManagedAdvancedParams(TextBox textboxToManage, string dialogTitle)
        {
            using (GraphicalObjectHelper graphicalObjectHelper = new GraphicalObjectHelper())
            {
                // The program's PathReal is the root for the relative resolution and is also
                // passed to the dialog.
                string rootFolder = (treeViewSyItem.CurrEntity as SyBasePathEntity).PathReal;
                // An empty textbox is treated as ".", so the dialog starts in the program's own
                // folder; a resolved path that does not exist becomes null.
                string currPath = string.IsNullOrEmpty(textboxToManage.Text) ? "." : textboxToManage.Text;
                currPath = ConfigurationHelper.RelativePathResolveCustomBase(currPath, rootFolder);
                if (!System.IO.Directory.Exists(currPath)) currPath = null;

                string folderPath = graphicalObjectHelper.OpenFolderDialogAPI(currPath, rootFolder, dialogTitle, Handle, true);

                if (!string.IsNullOrEmpty(folderPath))
                {
                    // The chosen folder is stored as returned by the dialog, without relative
                    // encoding.
                    textboxToManage.Text = folderPath;
                }
            }

        }

        private void btnFaviconDownload_Click(object sender, EventArgs e)
        {
            string url = txtUrl.Text;
            // Validation with acceptEmptyUrl false, so an empty URL shows the error icon and
            // nothing is downloaded.
            if (SetValidatorOnUrlTextbox(url, txtUrl, false))
            {
                Cursor.Current = Cursors.WaitCursor;
                // DoEvents lets the wait cursor appear before the blocking download starts, and
                // layout stays suspended until the download is done.
                Application.DoEvents();
                SuspendLayout();

                try
                {
                    if (!RegexHelper.CheckProtocolUrlString(url))
                    {
                        url = "http://" + url;
                    }

                    string faviconTempFile = WebPageDownloaderHelper.DownloadFavicon(url);
                    // The favicon is used only when a temporary file name comes back and that file
                    // exists; it then goes through the same icon extraction as a picked
                    // executable.
                    if (!string.IsNullOrEmpty(faviconTempFile) && System.IO.File.Exists(faviconTempFile))
                    {
                        ExtractIconFromExePathFile(faviconTempFile);
                    }
                }
                catch
                {
                }

                // Layout and cursor are restored after the try block, so this also happens when
                // the download fails.
                ResumeLayout();
                Cursor.Current = Cursors.Arrow;
            }
        }

        private void listFolderSelection_Click(object sender, EventArgs e)
        {
            // The popup is hidden first, so it closes even when nothing is selected.
            listFolderSelection.Visible = false;

            //verifico se non ho selezionato niente
            if (listFolderSelection.SelectedItems.Count == 0) return;

            // The Tag set in InitializeFolderSelector holds the EnumAppIcon value; it becomes the
            // container's DefaultIcon, and the icon path text is cleared.
            var index = (EnumAppIcon)listFolderSelection.SelectedItems[0].Tag;
            //ottengo icona del ritaglio selezionato
            Icon icon = AppIconService.Instance.GetNativeOpenFolderByEnum(index);

            //setto l'icona di default per la cartella
            ((SyContainer)treeViewSyItem.CurrEntity).DefaultIcon = index;

            //setto nel form di configurazione l'icona ritagliata selezionata
            btnPathIcon.Image = icon.ToBitmapSafe();
            txtPathIcon.Clear();
        }

        private void listFolderSelection_Leave(object sender, EventArgs e)
        {
            // Leaving the popup closes it without applying a choice.
            listFolderSelection.Visible = false;
        }

        private void listFolderSelection_KeyUp(object sender, KeyEventArgs e)
        {
            //se premo il tasto enter chiamo l'evento click
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the click handler; null arguments are fine because the handler does
                // not read them.
                listFolderSelection_Click(null, null);
            }
        }

        /// <summary>
        /// Fills the folder-icon popup with eight coloured open-folder icons.
        /// </summary>
        private void InitializeFolderSelector()
        {
            //aggiungo la colonna
            listFolderSelection.Columns.Add("item", listFolderSelection.Width);
            //nascondo il controllo
            listFolderSelection.Visible = false;

            //inizializzo la lista delle immagini
            listFolderSelection.SmallImageList = new ImageList();

            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenu);
            // Each item is added right after its image and points to the last image index, Count -
            // 1, so image and Tag stay paired; the text is empty, so only the icon is shown.
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenu;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuBlack);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuBlack;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuBlue);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuBlue;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuGray);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuGray;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuGreen);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuGreen;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuRed);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuRed;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuPurple);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuPurple;
            listFolderSelection.SmallImageList.Images.Add(AppIconService.Instance.OpenFolderMenuWhite);
            listFolderSelection.Items.Add(string.Empty, listFolderSelection.SmallImageList.Images.Count - 1).Tag = EnumAppIcon.OpenFolderMenuWhite;
        }

        private void btnFolderSelector_Click(object sender, EventArgs e)
        {
            //calcolo la posizione a cui far atterrare il controllo
            int width = 2 + btnFolderSelector.Width - listFolderSelection.Width;//CALCULATE POSITION OF WIDTH SELECTOR

            // X = 2 + button width - list width right-aligns the list with the button, and Y =
            // button height puts it just below.
            Point point = new Point(width, btnFolderSelector.Size.Height);

            AppDelegate.RecursionControlDelegateVoid recControls = null;
            // The recursion adds each control's Location and stops at the first control with no
            // parent, whose own location is not added. For a 24 px button at (300,10) in a panel
            // at (20,50), a 100 px list gives (-74+300+20, 24+10+50) = (246,84).
            recControls = delegate (Control currControl)
            {
                //se non ho un controllo padre ho finito la ricorsione
                if (currControl.Parent == null)
                {
                    //esco dalla funzione
                }
                else//altrimenti dico di sommare la posizione del controllo a quella del padre
                {
                    point = new Point(point.X + currControl.Location.X, point.Y + currControl.Location.Y);
                    //chiamo la funzione sul contenitore
                    recControls(currControl.Parent);
                }

            };
            recControls(btnFolderSelector);

            //mostro il controllo
            listFolderSelection.Location = point;
            listFolderSelection.Visible = true;
            //lo focalizzo
            listFolderSelection.Focus();
        }

        private void btnAddExtension_Click(object sender, EventArgs e)
        {
            // The text is lowercased, trimmed and given a leading dot, e.g. " EXE " becomes
            // ".exe", before the format check.
            string extension = txtExtension.Text.ToLower().Trim();
            if (!extension.StartsWith(".")) extension = "." + extension;

            //verifico se l'estensione rispetta il regex formata da .XXXX
            if (!RegexHelper.CheckExtension(extension))
            {
                MessageBox.Show(LangHelper.FormConfiguration_msg_ErrorExt, "SyMenu", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (treeViewSyItem.CurrEntity is SyProgramCmd)
            {
                //aggiungo estensione nell'elenco
                ((SyProgramCmd)treeViewSyItem.CurrEntity).Extensions.Add(extension);
                //aggiungo estensione in lista
                listExtensionManager.Items.Add(extension);
                txtExtension.Clear();
            }
        }

        private void btnRemoveExtension_Click(object sender, EventArgs e)
        {
            // Only the first selected item is removed, from the entity's Extensions by its text
            // and then from the list view.
            if (listExtensionManager.SelectedItems.Count > 0)//verifico se ho selezionato qualcosa
            {
                //ottengo testo dell'estensione selezionata
                string extension = listExtensionManager.SelectedItems[0].Text;
                //rimuovo estensione nell'elenco
                ((SyProgramCmd)treeViewSyItem.CurrEntity).Extensions.Remove(extension);
                //rimuovo voce selezionata in lista
                listExtensionManager.SelectedItems[0].Remove();
            }
        }

        /// <summary>
        /// Rebinds the advanced-parameter panel to the current entity; checkboxes are skipped so
        /// chkAdvanced keeps its own binding.
        /// </summary>
        private void BindSyProgramCustomPath()
        {
            //effettuo il bind di tutti i controlli del gruppo ( con il check parametri avanzati )
            foreach (Control c in pnlAdvancedParams.Controls)
            {
                if (c is SyCheckBox) continue;

                // Old bindings are set to never write back before they are cleared and the textbox
                // is emptied, so the previous entity is not changed.
                foreach (Binding binding in c.DataBindings) binding.DataSourceUpdateMode = DataSourceUpdateMode.Never;
                c.DataBindings.Clear();
                if (c is SyTextbox) ((SyTextbox)c).Clear();

                // Every other panel control is enabled only while chkAdvanced is checked.
                c.DataBindings.Add("Enabled", chkAdvanced, "Checked");
            }

            if (treeViewSyItem.CurrEntity is SyProgramCmd)
            {
                SyProgramCmd cmd = (SyProgramCmd)treeViewSyItem.CurrEntity;

                Binding bindingWorkingDir = txtWorkingDir.DataBindings.Add("Text", cmd, "WorkingDirFolder");
                Binding bindingEnvironmentVariables = txtEnvironmentVariables.DataBindings.Add("Text", cmd, "EnvironmentVariables");
                //abilito la funzionalita del INVIO sulla textbox per settare il datasource
                bindingWorkingDir.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged; bindingEnvironmentVariables.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }
        }

        /// <summary>
        /// Format handler for bool bindings that must show the opposite value; it expects e.Value
        /// to be a bool.
        /// </summary>
        private void InvertedBinding_Format(object sender, ConvertEventArgs e)
        {
            e.Value = !(bool)e.Value;
        }

        /// <summary>
        /// Shows null values as an empty string.
        /// </summary>
        private void NotNullStringBinding_Format(object sender, ConvertEventArgs e)
        {
            if (e.Value == null)
                e.Value = string.Empty;
        }

        private void SyElementUrlProtocolBinding_Format(object sender, ConvertEventArgs e)
        {
            // Format handler for the URL binding: the visit button is enabled only for a valid
            // URL, and an empty URL disables it without an error icon.
            btnVisitUrl.Enabled = SetValidatorOnUrlTextbox(e.Value.ToString(), txtUrl, true);
        }

        private bool SetValidatorOnUrlTextbox(string url, TextBox textbox, bool acceptEmptyUrl)
        {
            if (acceptEmptyUrl && string.IsNullOrEmpty(url))
            {
                // With acceptEmptyUrl set, an empty URL returns false and leaves the error icon
                // unchanged.
                return false;
            }

            url = url.Trim().ToLower();

            // A padding of -20 draws the error icon inside the right edge of the textbox; an empty
            // error string hides it.
            errorProvider1.SetIconPadding(textbox, -20);

            if (RegexHelper.CheckProtocolUrlString(url) || url.StartsWith("www.", StringComparison.OrdinalIgnoreCase))
            {
                errorProvider1.SetError(textbox, string.Empty);
                return true;
            }

            errorProvider1.SetError(textbox, LangHelper.FormConfiguration_msg_ErrorInvalidUrl);
            return false;
        }

    }
}

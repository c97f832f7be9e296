/*
 * Event handlers for the SPS programs grid. Selecting a row fills the detail panel. Custom
 * painting draws header icons and colours the status and checkbox cells by item state. Keyboard
 * input is turned into the same mouse-click handling, and mouse clicks check rows, update the
 * action-plan list and build the context menus. The handlers share the action-plan list, the
 * last-checked-row anchor `_GridSPSLastRowChecked` and the hidden-column list. `KeyUp` calls
 * `SelectionChanged` and `MouseUp` directly with null arguments, so those handlers must not rely
 * on `sender` except where `MouseUp` checks its type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyMenu.Controls;
using SyMenu.Libraries;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Services;

namespace SyMenu
{
    public partial class FormSPSMain : SyForm
    {
        /// <summary>
        /// Rebuilds the detail panel for the first selected row. Every detail widget is first put
        /// back to its empty or hidden default, then only the fields the item actually has are
        /// filled in. This keeps links, texts and buttons from a previously selected item from
        /// staying visible. It is also called directly with null sender and args, which is fine
        /// because neither parameter is read.
        /// </summary>
        private void GridSPSPrograms_SelectionChanged(object sender, EventArgs e)
        {
            // With no selected row the form is reset and the method returns before drawing is
            // suspended, so no suspend is left without its resume.
            if (dataGridSPSPrograms.SelectedRows.Count == 0) { ResetForm(); return; }

            var index = dataGridSPSPrograms.SelectedRows[0].Index;

            // Paired with the `ResumeDrawing` call at the end of the method; there is no early
            // return in between, so the panel redraws once with the final state instead of
            // flickering through each reset.
            SuspendDrawing(splitGridAndData);

            lblPublisher.Visible = lblSPSPublisher.Visible = true;
            lblLinkPublisher.Visible = lblLinkSPSPublisher.Visible = false;
            lblLinkVirusTotalReport.Visible = false;
            lblVirusTotalDetection.Visible = false;

            lblRelease.Text = string.Empty;

            // Moves the caret near the start and scrolls there before clearing, so the new text is
            // not shown at the scroll position left by the previous item.
            txtLicense.SelectionStart = 1;
            txtLicense.ScrollToCaret();
            txtLicense.Text = string.Empty;

            txtDescription.SelectionStart = 1;
            txtDescription.ScrollToCaret();
            txtDescription.Text = string.Empty;

            txtPublisher.Text = string.Empty;
            txtSPSPublisher.Text = string.Empty;

            picInfoSPS.Visible = false;

            lblLinkDownload.Visible = false;
            lblLinkNotes.Visible = false;
            lblLinkDependency.Visible = false;
            lblLinkStealth.Visible = false;

            picVirusTotalLogo.Visible = false;
            btnSingleRemove.Visible = false;
            btnSingleAdd.Visible = false;
            btnSingleUpdate.Visible = false;

            
            // May be null; in that case only the reset defaults and the details table are shown.
            SPSGridItem? selecteditem = GetSPSElementFromDataRow(index);

            if (selecteditem != null)
            {
                InitializeButtons(selecteditem.SPSItemState);
                txtTitle.Text = string.Format("{0} {1}", selecteditem.Name, selecteditem.Version);

                picProgramDetail.Image = selecteditem.ProgramIcon != null ? selecteditem.ProgramIcon : AppIconService.Instance.Program.ToBitmapSafe();
                txtDescription.Text = string.IsNullOrEmpty(selecteditem.Description) ? string.Empty : selecteditem.Description;

                // The single-action buttons appear only on writable media. `InstalledSystem` shows
                // remove and update, `MissingSystem` shows add, and `MissingPortableAndSystem`
                // shows remove. Any other state leaves all three hidden.
                if (IsMediaWritable)
                {
                    switch (selecteditem.SPSItemState)
                    {
                        case EnumSPSItemStatus.InstalledSystem:
                            btnSingleRemove.Visible = true;
                            btnSingleUpdate.Visible = true;
                            break;
                        case EnumSPSItemStatus.MissingSystem:
                            btnSingleAdd.Visible = true;
                            break;
                        case EnumSPSItemStatus.MissingPortableAndSystem:
                            btnSingleRemove.Visible = true;
                            break;
                    }
                }

                // Without catalog data (`SPSItem` null), only title, icon and description are
                // filled; license, release date, publishers and all links stay empty or hidden.
                if (selecteditem.SPSItem != null)
                {
                    txtLicense.Text = string.IsNullOrEmpty(selecteditem.SPSItem.License) ? string.Empty : LangHelper.SyMenu_License + ": " + selecteditem.SPSItem.License;

                    // The release date is always shown as a four-digit year, two-digit month and
                    // two-digit day separated by slashes, after the localized label.
                    lblRelease.Text = string.Format("{0} {1}", LangHelper.FormSPS_ReleasedDate, selecteditem.SPSItem.ReleaseDate.ToString("yyyy/MM/dd"));

                    txtPublisher.Text = selecteditem.SPSItem.ProgramPublisherName;
                    txtSPSPublisher.Text = selecteditem.SPSItem.SPSPublisherName;

                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.DownloadUrl))
                    {
                        toolTip1.SetToolTip(lblLinkDownload, LangHelper.FormSPS_lblDownloadUrl + ": " + selecteditem.SPSItem.DownloadUrl + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                        lblLinkDownload.Url = selecteditem.SPSItem.DownloadUrl;
                        lblLinkDownload.Visible = true;
                    }

                    // The SPS file info icon is shown for every item that has catalog data,
                    // independent of the optional links below.
                    toolTip1.SetToolTip(picInfoSPS, LangHelper.FormSPS_OpenSPSFile);
                    picInfoSPS.Visible = true;

                    // A publisher web site replaces the plain publisher label with a clickable
                    // link label, and the tooltip shows the address plus the copy hint.
                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.ProgramPublisherWebSite))
                    {
                        lblPublisher.Visible = false;
                        lblLinkPublisher.Visible = true;
                        lblLinkPublisher.Url = selecteditem.SPSItem.ProgramPublisherWebSite;
                        toolTip1.SetToolTip(lblLinkPublisher, LangHelper.FormSPS_lblLinkPublisher + _Newline + selecteditem.SPSItem.ProgramPublisherWebSite + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                    }

                    //Show SPS report
                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.SPSProgramReport))
                    {
                        lblSPSPublisher.Visible = false;
                        lblLinkSPSPublisher.Visible = true;

                        string emailsubject = string.Empty;

                        // A mail subject is appended only when the report string contains this
                        // domain at an index above zero. `Uri.EscapeDataString` percent-encodes
                        // the text, so spaces become %20 and the subject stays one valid query
                        // value.
                        if (selecteditem.SPSItem.SPSProgramReport.IndexOf("cyravex.it", 0, StringComparison.OrdinalIgnoreCase) > 0)
                        {
                            emailsubject = "?subject=" + Uri.EscapeDataString("Information request for SPS " + selecteditem.SPSItem.ProgramName);
                        }

                        lblLinkSPSPublisher.Url = selecteditem.SPSItem.SPSProgramReport + emailsubject;
                        toolTip1.SetToolTip(lblLinkSPSPublisher, LangHelper.FormSPS_lblLinkReportBrokenTooltip + _Newline + selecteditem.SPSItem.SPSProgramReport + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                    }

                    // Stealth, dependency and notes links follow the same pattern: each is shown
                    // only when its string is non-empty, with that string as both URL and tooltip
                    // content.
                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.Stealth))
                    {
                        toolTip1.SetToolTip(lblLinkStealth, LangHelper.FormSPS_lblStealth + ": " + selecteditem.SPSItem.Stealth + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                        lblLinkStealth.Url = selecteditem.SPSItem.Stealth;
                        lblLinkStealth.Visible = true;
                    }

                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.Dependency))
                    {
                        toolTip1.SetToolTip(lblLinkDependency, LangHelper.FormSPS_lblDependencies + ": " + selecteditem.SPSItem.Dependency + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                        lblLinkDependency.Url = selecteditem.SPSItem.Dependency;
                        lblLinkDependency.Visible = true;
                    }

                    if (!string.IsNullOrEmpty(selecteditem.SPSItem.Note))
                    {
                        toolTip1.SetToolTip(lblLinkNotes, LangHelper.FormSPS_lblNotes + ": " + selecteditem.SPSItem.Note + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                        lblLinkNotes.Url = selecteditem.SPSItem.Note;
                        lblLinkNotes.Visible = true;
                    }

                    // The VirusTotal block is shown only when a result exists. The detection
                    // label's colour is derived from the first character of the ratio text.
                    if (selecteditem.SPSItem.VirusTotalResult != null)
                    {
                        lblLinkVirusTotalReport.Visible = true;

                        lblVirusTotalDetection.Visible = true;
                        picVirusTotalLogo.Visible = true;

                        lblVirusTotalDetection.Text = selecteditem.SPSItem.VirusTotalResult.DetectionRatio;
                        lblVirusTotalDetection.ForeColor = GetVirusTotalColorAccordingToDetection(selecteditem.SPSItem.VirusTotalResult.DetectionRatio);

                        lblLinkVirusTotalReport.Url = selecteditem.SPSItem.VirusTotalResult.Permalink;
                        toolTip1.SetToolTip(lblLinkVirusTotalReport, LangHelper.FormSPS_lblLinkVirusTotalTooltip + _Newline + selecteditem.SPSItem.VirusTotalResult.Permalink + _Newline + LangHelper.FormSPS_SPSRightClickToCopy);
                    }
                }
            }

            // The details table is made visible for any selected row, even when the item lookup
            // returned null.
            tableLayoutItemDetails.Visible = true;
            ResumeDrawing(splitGridAndData);
        }

        /// <summary>
        /// Custom cell painting. Header cells (row -1) get icons, and data cells in the Status and
        /// checkbox columns get a full colour fill chosen by the item's state. Setting `e.Handled`
        /// stops the grid's default painting for that cell.
        /// </summary>
        private void GridSPSPrograms_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                // The icon header shows a filter image when filters are active, otherwise a hide
                // image when any column is hidden, and stays default when neither holds.
                if (e.ColumnIndex == DataGridViewColumnsOrder.DisplayIcon)
                {
                    if (searchTools.FiltersActive || dataGridHiddenColumnList.Count > 0)
                    {
                        e.PaintBackground(e.ClipBounds, false);

                        var point = e.CellBounds.Location;
                        var size = e.CellBounds.Size;

                        point.X += 8;
                        // Vertically centres a 16-pixel image: for a 24-pixel-high cell, Y grows
                        // by 12 - 8 = 4.
                        point.Y += (size.Height / 2) - (16 / 2);

                        if (searchTools.FiltersActive)
                        {
                            e.Graphics.DrawImage(AppImageService.Instance.Filter, point);
                        }
                        else
                        {
                            e.Graphics.DrawImage(AppIconService.Instance.Hide.ToBitmap(), point);
                        }

                        e.Handled = true;
                    }
                }
                // The checkbox header is always replaced by a single icon, drawn 6 px right and 4
                // px down from the cell's corner.
                if (e.ColumnIndex == DataGridViewColumnsOrder.IsChecked)
                {
                    e.PaintBackground(e.ClipBounds, false);

                    var point = e.CellBounds.Location;

                    point.X += 6;
                    point.Y += 4;

                    e.Graphics.DrawImage(AppIconService.Instance.Multi.ToBitmapSafe(), point);
                    e.Handled = true;
                }
            }

            if (e.RowIndex > -1)
            {
                // Selected cells are painted without the focus rectangle. `Handled` is not set
                // here, so the colour fill below can still paint over the cell.
                if (e.RowIndex >= 0 && dataGridSPSPrograms.Rows[e.RowIndex].Selected)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.Focus);
                }

                // `MissingSystem` rows keep default painting. `MissingPortableAndSystem` and
                // `SkippedRemoval` are green, except that `MissingPortableAndSystem` without
                // catalog data is blue (light blue in the checkbox column). `InstalledSystem` is
                // red, and any other state returns with default painting.
                if (e.ColumnIndex == DataGridViewColumnsOrder.Status || e.ColumnIndex == DataGridViewColumnsOrder.IsChecked)
                {
                    var status = GetStatusFromDataRow(e.RowIndex);

                    if (status != EnumSPSItemStatus.MissingSystem)
                    {
                        var brush = _BrushGreen;
                        var color = _ColorGreen;

                        switch (status)
                        {
                            case EnumSPSItemStatus.MissingPortableAndSystem:
                                if (GetSPSElementFromDataRow(e.RowIndex).SPSItem == null)
                                {
                                    brush = _BrushBlue;
                                    color = _ColorBlue;
                                    if (e.ColumnIndex == DataGridViewColumnsOrder.IsChecked)
                                    {
                                        brush = _BrushBlueLight;
                                        color = _ColorBlueLight;
                                    }
                                }
                                break;
                            case EnumSPSItemStatus.SkippedRemoval:
                                break;
                            case EnumSPSItemStatus.InstalledSystem:
                                brush = _BrushRed;
                                color = _ColorRed;
                                break;
                            default:
                                return;
                        }

                        // The background is painted first and the whole cell rectangle is then
                        // filled, so the colour covers the cell edge to edge.
                        e.PaintBackground(e.ClipBounds, true);

                        RectangleF rec = new(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width, e.CellBounds.Height);

                        e.Graphics.FillRectangle(brush, rec);

                        // While the Status column is visible, its text is drawn white, centred on
                        // one line, over the state colour.
                        if (dataGridSPSPrograms.Columns[DataGridViewColumnsOrder.Status].Visible && e.ColumnIndex == DataGridViewColumnsOrder.Status)
                        {
                            TextRenderer.DrawText(e.Graphics, e.Value.ToString(), dataGridSPSPrograms.DefaultCellStyle.Font, e.CellBounds, _ColorWhite, color, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
                            e.Handled = true;
                        }

                        // When the Status column is hidden, the checkbox cell carries the state
                        // colour instead, and the checkbox is drawn over the fill.
                        if (!dataGridSPSPrograms.Columns[DataGridViewColumnsOrder.Status].Visible && e.ColumnIndex == DataGridViewColumnsOrder.IsChecked)
                        {
                            e.PaintContent(e.CellBounds);
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only Space (32), the Windows context-menu key (93) and letters A–Z (65–90) are handled.
        /// Space toggles the checkbox and emulates a left click, the menu key emulates a right
        /// click, and a letter jumps to the next program whose name starts with it.
        /// </summary>
        private void GridSPSPrograms_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyValue != 32 && e.KeyValue != 93 && (e.KeyValue < 65 || e.KeyValue > 90)) { return; }

            // Zero means no click is emulated; only Space and the menu key set a button.
            MouseButtons mouseButton = 0;

            if (dataGridSPSPrograms.SelectedRows.Count == 0)
            {
                return;
            }

            DataGridViewRow selectedRow = dataGridSPSPrograms.SelectedRows[0];

            try
            {
                var currentCheckbox = selectedRow.Cells[DataGridViewColumnsOrder.IsChecked] as DataGridViewCheckBoxCell;
                switch (e.KeyValue)
                {
                    case 32://Space
                        mouseButton = MouseButtons.Left;
                        // The checkbox value is flipped before the emulated click, because
                        // `MouseUp` reads the cell's current value as the state to apply.
                        currentCheckbox!.Value = !Convert.ToBoolean(currentCheckbox!.Value);
                        break;
                    case 93://Context menu windows
                        mouseButton = MouseButtons.Right;
                        break;
                    default://A to Z
                        // The key value is turned into its character, so 65 becomes "A".
                        // Comparisons below ignore case.
                        string key = char.ConvertFromUtf32(e.KeyValue);
                        string fisrtSelectedChar = selectedRow.Cells[DataGridViewColumnsOrder.ProgramFullName].Value.ToString()![0].ToString();
                        int searchIndex = selectedRow.Index;

                        // If the current name's first letter sorts after the pressed key, the
                        // search restarts from the top; otherwise it starts after the current row.
                        // For example, on "Zip" pressing B searches from row 0, while on "Apple"
                        // pressing A looks for the next A-entry below. The search does not wrap
                        // around.
                        if (string.Compare(fisrtSelectedChar, key, true) > 0)
                        {
                            searchIndex = -1;
                        }

                        for (int i = searchIndex + 1; i < dataGridSPSPrograms.Rows.Count; i++)
                        {
                            if (dataGridSPSPrograms.Rows[i].Cells[DataGridViewColumnsOrder.ProgramFullName].Value.ToString()!.StartsWith(key, StringComparison.OrdinalIgnoreCase))
                            {
                                searchIndex = i;
                                break;
                            }
                        }

                        // The selection moves only when another matching row was found. The detail
                        // panel is refreshed by calling the handler directly, with null arguments.
                        if (searchIndex > -1 && searchIndex != selectedRow.Index)
                        {
                            dataGridSPSPrograms.Rows[searchIndex].Selected = true;
                            dataGridSPSPrograms.CurrentCell = dataGridSPSPrograms.Rows[searchIndex].Cells[0];
                            GridSPSPrograms_SelectionChanged(null!, null!);
                        }

                        break;
                }

                if ((int)mouseButton > 0)
                {
                    // The emulated click is placed at the checkbox cell of the selected row, so
                    // the hit test in `MouseUp` resolves to that row and column. The null sender
                    // makes `MouseUp` show any menu at exactly this point.
                    var p = dataGridSPSPrograms.GetCellDisplayRectangle(DataGridViewColumnsOrder.IsChecked, selectedRow.Index, false).Location;
                    var emuleEvent = new MouseEventArgs(mouseButton, 1, p.X, p.Y, 0);

                    GridSPSPrograms_MouseUp(null!, emuleEvent);
                }
            }
            catch (Exception ex)
            {
                // Any exception during key handling is logged together with the key value and not
                // rethrown.
                FileLogHelper.WriteError($"Error in FormSPSMain.GridSPSPrograms_KeyUp - Keyboard key not managed {e.KeyValue}", ex);
            }
        }

        /// <summary>
        /// Handles left clicks in the checkbox column (single, Shift-range, or header toggle-all)
        /// and right clicks that open the column-hiding menu on headers or the item menu on rows. A
        /// click that hits nothing is ignored.
        /// </summary>
        private void GridSPSPrograms_MouseUp(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = dataGridSPSPrograms.HitTest(e.X, e.Y);

            if (hitTest == null || hitTest.Type == DataGridViewHitTestType.None) { return; }

            int columnIndex = hitTest.ColumnIndex;
            int rowIndex = hitTest.RowIndex;

            //Click on checkbox column
            if (e.Button == MouseButtons.Left)
            {
                if (columnIndex == DataGridViewColumnsOrder.IsChecked)
                {
                    SuspendLayoutGridSPS();

                    // The row selected before the click is remembered. The selection is then
                    // cleared for the update and restored at the end, and the remembered row also
                    // serves as one end of a Shift range.
                    int indexCurrentRowSelected = -1;

                    if (dataGridSPSPrograms.SelectedRows.Count > 0)
                    {
                        indexCurrentRowSelected = dataGridSPSPrograms.SelectedRows[0].Index;
                    }

                    dataGridSPSPrograms.ClearSelection();
                    dataGridSPSPrograms.CurrentCell = null;

                    // A header click toggles all rows. If the action plan is empty, every row is
                    // checked and added to it. Otherwise every row is unchecked, the plan is
                    // cleared and its panel collapsed. The range anchor is reset so the next
                    // Shift-click has no start row.
                    if (hitTest.Type == DataGridViewHitTestType.ColumnHeader)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        // `DoEvents` lets the wait cursor appear before the possibly long loop
                        // over all rows.
                        Application.DoEvents();

                        _GridSPSLastRowChecked = -1;
                        var hasCheckedCheckbox = HasGridCheckedCheckbox();

                        if (!hasCheckedCheckbox)
                        {
                            for (int i = 0; i < dataGridSPSPrograms.Rows.Count; i++)
                            {
                                ((dataGridSPSPrograms[DataGridViewColumnsOrder.IsChecked, i] as DataGridViewCheckBoxCell)!).Value = true;
                                AddRemoveSPSElementToListView(GetSPSElementFromDataRow(i), true);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < dataGridSPSPrograms.Rows.Count; i++)
                            {
                                ((dataGridSPSPrograms[DataGridViewColumnsOrder.IsChecked, i] as DataGridViewCheckBoxCell)!).Value = false;
                            }

                            listViewSPSActionPlan.Items.Clear();
                            splitSPSGrids.Panel2Collapsed = true;
                        }

                        // `HasGridCheckedCheckbox` looks at the action-plan count, not the cell
                        // values; when it is empty and a row is still selected, the buttons are
                        // set up again for that row's state.
                        if (!HasGridCheckedCheckbox())
                        {
                            if (dataGridSPSPrograms.SelectedRows.Count > 0)
                            {
                                InitializeButtons(GetSPSElementFromDataRow(dataGridSPSPrograms.SelectedRows[0].Index).SPSItemState);
                            }
                        }

                        Cursor.Current = Cursors.Arrow;
                    }
                    else
                    {
                        // The clicked checkbox's current value is the state applied to the clicked
                        // row and to any Shift range.
                        var newvalue = Convert.ToBoolean((dataGridSPSPrograms[DataGridViewColumnsOrder.IsChecked, rowIndex] as DataGridViewCheckBoxCell)!.Value);

                        // Shift-range: with an anchor row and a previously selected row that
                        // differ, every row between them gets the new value. For example, anchor 3
                        // and selected row 7 set rows 3 to 7, and 7 becomes the new anchor.
                        // Without Shift the clicked row becomes the anchor.
                        if (indexCurrentRowSelected > -1 && _GridSPSLastRowChecked > -1 && _GridSPSLastRowChecked != indexCurrentRowSelected && ModifierKeys == Keys.Shift)
                        {
                            var minrow = indexCurrentRowSelected > _GridSPSLastRowChecked ? _GridSPSLastRowChecked : indexCurrentRowSelected;
                            var maxrow = indexCurrentRowSelected > _GridSPSLastRowChecked ? indexCurrentRowSelected : _GridSPSLastRowChecked;

                            for (int i = minrow; i <= maxrow; i++)
                            {
                                ((dataGridSPSPrograms[DataGridViewColumnsOrder.IsChecked, i] as DataGridViewCheckBoxCell)!).Value = newvalue;
                                AddRemoveSPSElementToListView(GetSPSElementFromDataRow(i), newvalue);
                            }

                            _GridSPSLastRowChecked = maxrow;
                        }
                        else
                        {
                            _GridSPSLastRowChecked = rowIndex;
                        }

                        // The clicked row itself is always added to or removed from the action
                        // plan, whether or not a range was applied.
                        AddRemoveSPSElementToListView(GetSPSElementFromDataRow(rowIndex), newvalue);
                    }

                    if (indexCurrentRowSelected > -1)
                    {
                        dataGridSPSPrograms.Rows[indexCurrentRowSelected].Selected = true;
                        dataGridSPSPrograms.Rows[indexCurrentRowSelected].Cells[0].Selected = true;
                    }

                    // `Update` forces the repaint of the changed checkboxes before the grid layout
                    // suspended at the start of this branch is resumed.
                    dataGridSPSPrograms.Update();
                    ResumeLayoutGridSPS();
                }
            }

            if (e.Button == MouseButtons.Right)//Context menu hide columns
            {
                //Click on header
                if (rowIndex == -1)
                {
                    // The icon, name and checkbox columns cannot be hidden, so the first menu item
                    // is disabled with an explanation. For other columns the item names the header
                    // and stores the column index in its `Tag` for the hide action.
                    switch (columnIndex)
                    {
                        case DataGridViewColumnsOrder.DisplayIcon:
                        case DataGridViewColumnsOrder.ProgramFullName:
                        case DataGridViewColumnsOrder.IsChecked:
                            {
                                contextualMenuForColumnHiding.Items[0].Enabled = false;
                                contextualMenuForColumnHiding.Items[0].Text = LangHelper.FormSPS_DataGridHideColumnNotPossible;
                                break;
                            }
                        default:
                            {
                                contextualMenuForColumnHiding.Items[0].Enabled = true;
                                var headerName = dataGridSPSPrograms.Columns[columnIndex].HeaderCell?.Value?.ToString();
                                contextualMenuForColumnHiding.Items[0].Text = string.Format(LangHelper.FormSPS_DataGridHideColumn, headerName);
                                contextualMenuForColumnHiding.Items[0].Tag = columnIndex;
                                break;
                            }
                    }

                    // Builds a comma-separated list of the tracked columns that are really hidden,
                    // e.g. two hidden columns A and B give "A, B". The reset item is enabled only
                    // when the list is non-empty, and its tooltip names those columns.
                    var listHiddenHeaders = string.Empty;
                    var sepatator = string.Empty;

                    foreach (int indexColumn in dataGridHiddenColumnList)
                    {
                        if (!dataGridSPSPrograms.Columns[indexColumn].Visible)
                        {
                            listHiddenHeaders = listHiddenHeaders + sepatator + dataGridSPSPrograms.Columns[indexColumn].HeaderText;
                            sepatator = ", ";
                        }
                    }

                    if (string.IsNullOrWhiteSpace(listHiddenHeaders))
                    {
                        contextualMenuForColumnHiding.Items[1].Enabled = false;
                        contextualMenuForColumnHiding.Items[1].ToolTipText = null;
                    }
                    else
                    {
                        contextualMenuForColumnHiding.Items[1].Enabled = true;
                        contextualMenuForColumnHiding.Items[1].ToolTipText = LangHelper.FormSPS_DataGridHideColumnResetTooltip + " " + listHiddenHeaders;
                    }

                    contextualMenuForColumnHiding.Show(dataGridSPSPrograms, new Point(e.X + 15, e.Y - 30));
                }

                //Click on one row
                if (rowIndex >= 0)
                {
                    // A right click on a row first selects it and refreshes the detail panel, so
                    // the menu acts on the row the user sees selected.
                    dataGridSPSPrograms.Rows[rowIndex].Selected = true;
                    dataGridSPSPrograms.CurrentCell = dataGridSPSPrograms.Rows[rowIndex].Cells[0];
                    GridSPSPrograms_SelectionChanged(null!, null!);

                    SPSGridItem? selectedSpsElement = GetSPSElementFromDataRow(rowIndex);

                    if (selectedSpsElement != null)
                    {
                        // Items 1 to 11 are hidden first and then re-shown by item data. Item 0
                        // shows the name and icon. Items 1–3 require an existing `SyItem`, which
                        // is stored in the menu's `Tag` for their handlers.
                        for (int i = 1; i < 12; i++)
                        {
                            contextualMenuForItemExecution.Items[i].Visible = false;
                        }

                        contextualMenuForItemExecution.Items[0].Text = selectedSpsElement.Name;
                        contextualMenuForItemExecution.Items[0].Image = selectedSpsElement.ProgramIcon;

                        if (selectedSpsElement.SyItem != null)
                        {
                            contextualMenuForItemExecution.Tag = selectedSpsElement.SyItem;

                            contextualMenuForItemExecution.Items[1].Visible = true;
                            contextualMenuForItemExecution.Items[2].Visible = true;
                            contextualMenuForItemExecution.Items[3].Visible = true;
                        }

                        // On writable media item 4 is shown for every state except `Unknown`, and
                        // the extra items depend on the state as listed in the switch. Item 10
                        // additionally requires catalog data.
                        if (IsMediaWritable)
                        {
                            contextualMenuForItemExecution.Items[4].Visible = true;

                            switch (selectedSpsElement.SPSItemState)
                            {
                                case EnumSPSItemStatus.Unknown:
                                    contextualMenuForItemExecution.Items[4].Visible = false;
                                    break;
                                case EnumSPSItemStatus.MissingPortableAndSystem:
                                case EnumSPSItemStatus.SkippedRemoval:
                                    contextualMenuForItemExecution.Items[10].Visible = selectedSpsElement.SPSItem != null;//Add remove SPS Menu only if the program is in the remote catalog
                                    contextualMenuForItemExecution.Items[11].Visible = true;
                                    break;
                                case EnumSPSItemStatus.InstalledSystem:
                                    contextualMenuForItemExecution.Items[7].Visible = true;
                                    contextualMenuForItemExecution.Items[8].Visible = true;
                                    contextualMenuForItemExecution.Items[9].Visible = true;
                                    contextualMenuForItemExecution.Items[11].Visible = true;
                                    break;
                                case EnumSPSItemStatus.MissingSystem:
                                    contextualMenuForItemExecution.Items[5].Visible = true;
                                    contextualMenuForItemExecution.Items[6].Visible = true;
                                    break;
                            }
                        }

                        // Real grid events get an offset menu position. Calls emulated from
                        // `KeyUp` pass no grid as sender and open the menu exactly at the checkbox
                        // cell's location.
                        if (sender is DataGridView)
                        {
                            contextualMenuForItemExecution.Show(dataGridSPSPrograms, new Point(e.X + 15, e.Y - 30));
                        }
                        else
                        {
                            contextualMenuForItemExecution.Show(dataGridSPSPrograms, new Point(e.X, e.Y));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colour for a VirusTotal ratio, chosen by its first character. Text starting with '0'
        /// (e.g. "0/70") is green, and text starting with '-' keeps the default. Any other first
        /// character, as in "3/70" or "10/70", is red. An empty or null ratio keeps the default,
        /// which is the skin fore colour or gray.
        /// </summary>
        private Color GetVirusTotalColorAccordingToDetection(string detectionRatio)
        {
            var col = ConfigurationHelper.SkinOnForms ? ColorsHelper.ForeColor : _ColorGray;

            if (!string.IsNullOrEmpty(detectionRatio))
            {
                switch (detectionRatio[0])
                {
                    case '0':
                        col = _ColorGreen;
                        break;
                    case '-':
                        break;
                    default:
                        col = _ColorRed;
                        break;
                }
            }

            return col;
        }

        /// <summary>
        /// Shows a hand cursor over header cells that sort automatically and over the checkbox
        /// header, which toggles all rows when clicked.
        /// </summary>
        private void GridSPSPrograms_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex == -1)
            {
                if (dataGridSPSPrograms.Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Automatic || e.ColumnIndex == DataGridViewColumnsOrder.IsChecked)
                {
                    dataGridSPSPrograms.Cursor = Cursors.Hand;
                }
            }
        }

        /// <summary>
        /// Restores the default cursor when leaving any cell, assigning it only when it differs.
        /// </summary>
        private void GridSPSPrograms_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridSPSPrograms.Cursor != Cursors.Default)
            {
                dataGridSPSPrograms.Cursor = Cursors.Default;
            }
        }

        #region

        /// <summary>
        /// Reports whether anything is checked by looking at the action-plan list instead of the
        /// grid cells. It always answers false on non-writable media.
        /// </summary>
        private bool HasGridCheckedCheckbox()
        {
            if (!IsMediaWritable) { return false; }

            return listViewSPSActionPlan.Items.Count > 0;
        }

        #endregion
    }
}

/*
 * Fills and filters the program grid of the suite window and keeps it in step with the action-plan
 * list beside it. FilterProgramList loads the current suite's full program list and narrows it
 * with FilterPrograms. It then builds the columns once through InitDataGridView and adds one row
 * per item through AddGridItemToDataGrid. Each row keeps its status enum in the icon cell's Tag
 * and its SPSGridItem in the name cell's Tag; the Get/Set helpers read and write these. Rows whose
 * checkbox is ticked match items in listViewSPSActionPlan, keyed by program name, and removing an
 * item from that list unticks the grid row again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using SyMenu.Controls;
using SyMenu.Helpers;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;

namespace SyMenu;

#pragma warning disable CA1416 // Validar a compatibilidade da plataforma
public partial class FormSPSMain : SyForm
{
    /// <summary>
    /// Adds one row for item, either appended or inserted at insertAt, and returns false only for
    /// ItemNotFound items, which get no row. Any exception while building the row is swallowed and
    /// the method still returns true. Installed items, whether ItemAdded or ItemAddedAuto, drop the
    /// new and updated flags, so they never get the highlight colour.
    /// </summary>
    private bool AddGridItemToDataGrid(SPSGridItem item, int? insertAt, bool checkboxSet)
    {
        var dowloadNewItem = item.IsNewSPS;
        var dowloadUpdateItem = item.IsUpdatedSPS;
        var isAutomaticItem = false;
        try
        {
            var currentStatus = string.Empty;
            switch (item.SPSItemState)
            {
                case EnumSPSItemStatus.ItemAvailable:
                    currentStatus = LangHelper.FormSPS_ProgramStatusAvailable;
                    break;
                case EnumSPSItemStatus.ItemAdded:
                    currentStatus = LangHelper.FormSPS_ProgramStatusAdded;
                    dowloadNewItem = false;
                    dowloadUpdateItem = false;
                    break;
                case EnumSPSItemStatus.ItemAddedAuto:
                    currentStatus = LangHelper.FormSPS_ProgramStatusAdded;
                    dowloadNewItem = false;
                    dowloadUpdateItem = false;
                    isAutomaticItem = true;
                    break;
                case EnumSPSItemStatus.ItemUpdatable:
                    currentStatus = LangHelper.FormSPS_ProgramStatusUpdatable;
                    break;
                case EnumSPSItemStatus.ItemNotFound:
                    dowloadNewItem = false;
                    dowloadUpdateItem = false;
                    return false;
                default:
                    break;
            }

            // Only plain ItemAdded is checked here, so an ItemAddedAuto item whose SPSItem is null
            // keeps the Added text.
            if (item.SPSItemState == EnumSPSItemStatus.ItemAdded && item.SPSItem == null) // Não foi achado o link na lista de suites mas está gravado como instalado. Quer dizer que o link do repositorio da SUITE não existe mais.
            {
                currentStatus = LangHelper.FormSPS_ProgramStatusDiscontinued; // Altera o status do existencia no repositório para não instalável mais
            }

            int row = 0;
            // Items without their own icon fall back to the generic program icon, so the overlay
            // step always has an image to draw on.
            var imageIcon = (item.ProgramIcon != null) ? item.ProgramIcon : ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Program);
            // When several flags are set, later ones win: updated replaces new, and auto replaces
            // both. For example, an available item that is both IsNewSPS and IsUpdatedSPS gets the
            // updated badge but the new-item background colour further down.
            if (dowloadNewItem | dowloadUpdateItem | isAutomaticItem)
            {
                var imageOLD = new Bitmap(imageIcon);
                Bitmap imageNEW = null;
                if (dowloadNewItem)
                {
                    imageNEW = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.New);
                }

                if (dowloadUpdateItem)
                {
                    imageNEW = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Updated);
                }

                if (isAutomaticItem)
                {
                    imageNEW = ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.UpdatedAuto);
                }

                imageIcon = ImageObjectHelper.OverlayCustomImage(imageOLD, imageNEW);
            }

            if (insertAt != null)
            {
                row = insertAt.Value;
                // Cell values follow the column order built in InitDataGridView: icon, name,
                // category, date, version, size, status, checkbox. The trailing 0 is the checkbox
                // column's FalseValue.
                dataGridSPSPrograms.Rows.Insert(row, imageIcon, item.Name, item.Category, item.ReleasedData,
                    item.Version, item.Size, currentStatus, 0);
            }
            else
            {
                row = dataGridSPSPrograms.Rows.Add(imageIcon, item.Name, item.Category, item.ReleasedData,
                    item.Version, item.Size, currentStatus, 0);
            }

            // Column 7 is the checkbox column, the eighth one added in InitDataGridView. The tick
            // is set after the row exists, so items already in the action plan show as checked.
            dataGridSPSPrograms[7, row].Value = checkboxSet;

            // Change colors of status cell
            if (dowloadNewItem | dowloadUpdateItem)
            {
                // The background takes the new-item colour whenever dowloadNewItem is set, even if
                // the item is also updated. Both tooltips use the same new-program message for new
                // and updated items alike.
                dataGridSPSPrograms.Rows[row].DefaultCellStyle.BackColor = (dowloadNewItem)
                    ? _ColorRowBackgroundNewSPS
                    : _ColorRowBackgroundUpdatedSPS;
                dataGridSPSPrograms.Rows[row].Cells[DataGridViewColumnsOrder.DisplayIcon].ToolTipText = string.Format(LangHelper.FormSPS_lblNewSPS, item.Name);
                dataGridSPSPrograms.Rows[row].Cells[DataGridViewColumnsOrder.ProgramFullName].ToolTipText = string.Format(LangHelper.FormSPS_lblNewSPS, item.Name);
            }

            // Both tags must be written before the row is read back through GetStatusFromDataRow
            // or GetSPSElementFromDataRow, which rely on them.
            SetStatusToDataRow(row, item.SPSItemState);
            SetSPSElementToDataRow(row, item);

            // With the Status column hidden, the status text is still reachable as the checkbox
            // cell's tooltip.
            if (!dataGridSPSPrograms.Columns[DataGridViewColumnsOrder.Status].Visible)
            {
                dataGridSPSPrograms.Rows[row].Cells[DataGridViewColumnsOrder.IsChecked].ToolTipText = currentStatus;
            }
        }
        catch
        {
        }

        return true;
    }

    /// <summary>
    /// Reads the status stored in the icon cell's Tag. A null tag, a bad row index or a tag of
    /// another type all give ItemNotFound, so callers never see an exception.
    /// </summary>
    private EnumSPSItemStatus GetStatusFromDataRow(int index)
    {
        EnumSPSItemStatus currentItemStatus;
        try
        {
            var CellTag = dataGridSPSPrograms.Rows[index].Cells[DataGridViewColumnsOrder.DisplayIcon].Tag;
            currentItemStatus = (CellTag != null) ? (EnumSPSItemStatus)CellTag : EnumSPSItemStatus.ItemNotFound;
        }
        catch
        {
            return EnumSPSItemStatus.ItemNotFound;
        }

        return currentItemStatus;
    }

    private void SetStatusToDataRow(int index, EnumSPSItemStatus currentItemStatus) =>
        dataGridSPSPrograms.Rows[index].Cells[DataGridViewColumnsOrder.DisplayIcon].Tag = currentItemStatus;

    /// <summary>
    /// Casts directly, so a row whose name cell has no SPSGridItem tag returns null, and a tag of
    /// another type throws.
    /// </summary>
    private SPSGridItem GetSPSElementFromDataRow(int index) =>
        (SPSGridItem)dataGridSPSPrograms.Rows[index].Cells[DataGridViewColumnsOrder.ProgramFullName].Tag;

    private void SetSPSElementToDataRow(int index, SPSGridItem currentItem) =>
        dataGridSPSPrograms.Rows[index].Cells[DataGridViewColumnsOrder.ProgramFullName].Tag = currentItem;

    /// <summary>
    /// Empties the grid and resets the row bookkeeping on every call, but creates the columns only
    /// when none exist yet. The order of AddRange decides the column indexes that the rest of the
    /// class uses.
    /// </summary>
    private void InitDataGridView()
    {
        dataGridSPSPrograms.Rows.Clear();

        // Config cells theme and behavior
        dataGridSPSPrograms.GridColor = _ColorGray;
        // -1 marks that no row has been checked since the grid was refilled.
        _GridSPSLastRowChecked = -1;

        // Reset sorting bindings
        if (dataGridSPSPrograms.SortedColumn != null)
        {
            // Switching the sorted column to NotSortable and back to Automatic drops its sort, so
            // refilled rows appear in list order while the column stays clickable.
            var lastColumnSort = dataGridSPSPrograms.SortedColumn;
            lastColumnSort.SortMode = DataGridViewColumnSortMode.NotSortable;
            lastColumnSort.SortMode = DataGridViewColumnSortMode.Automatic;
        }

        if (dataGridSPSPrograms.Columns.Count == 0)
        {
            dataGridSPSPrograms.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            dataGridSPSPrograms.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGridSPSPrograms.ColumnHeadersHeight = 25;

            var ColImageIcon = new DataGridViewImageColumn
            {
                DataPropertyName = "ItemIcon",
                ReadOnly = true,
                Resizable = DataGridViewTriState.False,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                Width = 30
            };

            var ColName = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormConfiguration_lblName,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill,
                MinimumWidth = 200
            };

            var ColCategory = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormSPS_ProgramCategory,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            var ColReleasedDate = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormSPS_ReleasedDate,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            ColReleasedDate.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            ColReleasedDate.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            var ColVersion = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormConfiguration_lblVersion,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            ColVersion.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            ColVersion.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;

            var ColSize = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormSPS_ProgramPackageSize,
                SortMode = DataGridViewColumnSortMode.NotSortable,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill
            };

            ColSize.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColSize.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Cell values are 0 and 1 instead of booleans, matching the 0 passed when rows are
            // added.
            var ColCheckboxMultiple = new DataGridViewCheckBoxColumn
            {
                Width = 30,
                Resizable = DataGridViewTriState.False,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                FalseValue = 0,
                TrueValue = 1,
                ToolTipText = LangHelper.FormSPS_MultiProgramTooltip
            };

            var ColItemStatus = new DataGridViewTextBoxColumn
            {
                ReadOnly = true,
                HeaderText = LangHelper.FormSPS_ProgramStatus,
                Width = 70,
                Resizable = DataGridViewTriState.False,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader
            };

            ColItemStatus.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            ColItemStatus.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridSPSPrograms.Columns.AddRange(ColImageIcon, ColName, ColCategory, ColReleasedDate, ColVersion, ColSize, ColItemStatus, ColCheckboxMultiple);

            // Hidden columns are applied only when the columns are first built; later calls to
            // InitDataGridView keep whatever visibility is current.
            DataGridColumnVisibility();
        }
    }

    /// <summary>
    /// Shows every column first and then hides the indexes in dataGridHiddenColumnList, so a column
    /// removed from that list becomes visible again. Each entry must be a valid column index, or
    /// the indexer throws.
    /// </summary>
    private void DataGridColumnVisibility()
    {
        // Apply the default COlumns Visibility
        SuspendLayoutGridSPS();

        for (int n = 0; n < dataGridSPSPrograms.Columns.Count; n++)
        {
            dataGridSPSPrograms.Columns[n].Visible = true;
        }

        foreach (int columnHidden in dataGridHiddenColumnList)
        {
            dataGridSPSPrograms.Columns[columnHidden].Visible = false;
        }

        ResumeLayoutGridSPS();
    }

    /// <summary>
    /// The hand cursor appears only over an actual entry, since clicking an entry removes it from
    /// the plan.
    /// </summary>
    private void ListViewSPSActionPlan_MouseMove(object sender, MouseEventArgs e)
    {
        if (listViewSPSActionPlan.GetItemAt(e.Location.X, e.Location.Y) != null)
        {
            listViewSPSActionPlan.Cursor = Cursors.Hand;
        }
        else
        {
            listViewSPSActionPlan.Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Any click removes the selected entry; the click location is not checked against an item
    /// here.
    /// </summary>
    private void listViewSPSActionPlan_MouseClick(object sender, MouseEventArgs e)
    {
        listViewSPSActionPlanRemoveItem();
    }

    private void listViewSPSActionPlan_KeyUp(object sender, KeyEventArgs e)
    {
        if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
        {
            listViewSPSActionPlanRemoveItem();
        }
    }

    /// <summary>
    /// Handles only the first selected entry. It removes that entry from the plan and clears the
    /// checkbox of the first grid row whose name matches, ignoring case. The grid holds only the
    /// filtered rows, so an item filtered out of view has no row and only its list entry goes.
    /// </summary>
    private void listViewSPSActionPlanRemoveItem()
    {
        var selectedItems = listViewSPSActionPlan.SelectedItems;
        if (selectedItems != null && selectedItems.Count > 0)
        {
            var currentItem = selectedItems[0].Tag as SPSGridItem;
            AddRemoveSPSElementToListView(currentItem, false);

            foreach (DataGridViewRow rowProgram in dataGridSPSPrograms.Rows)
            {
                if (string.Compare(rowProgram.Cells[DataGridViewColumnsOrder.ProgramFullName].Value.ToString(), currentItem.Name, true) == 0)
                {
                    rowProgram.Cells[DataGridViewColumnsOrder.IsChecked].Value = false;
                    break; // for
                }
            }
        }
    }

    /// <summary>
    /// Adds or removes a plan entry keyed by program name; adding a name that is already present
    /// does nothing. Afterwards it scrolls the list back to the left, resizes its columns and shows
    /// the plan panel and the multi-program button only while the list has entries.
    /// </summary>
    private void AddRemoveSPSElementToListView(SPSGridItem currentItem, bool addElement)
    {
        // First, create a new SmallImageList when none is defined or the list is empty
        if (listViewSPSActionPlan.SmallImageList == null || listViewSPSActionPlan.Items.Count == 0)
            listViewSPSActionPlan.SmallImageList = new ImageList();

        if (addElement)
        {
            if (listViewSPSActionPlan.Items.ContainsKey(currentItem.Name) == false)
            {
                // The image count before the add is the index the new icon will take. For example,
                // with two icons already stored, the new one lands at index 2.
                var indexImage = listViewSPSActionPlan.SmallImageList.Images.Count;
                listViewSPSActionPlan.SmallImageList.Images.Add(currentItem.ProgramIcon ?? ImageObjectHelper.ToBitmapSafe(AppIconService.Instance.Program));

                var newItemList = listViewSPSActionPlan.Items.Add(currentItem.Name, currentItem.Name, indexImage);
                newItemList.Tag = currentItem;

                // The tooltip names the action the plan will take: delete for installed items, add
                // for available ones and update for updatable ones. Other states get no tooltip.
                switch (currentItem.SPSItemState)
                {
                    case EnumSPSItemStatus.ItemAdded:
                    case EnumSPSItemStatus.ItemAddedAuto:
                        newItemList.ToolTipText = currentItem.Name + " " + LangHelper.FormSPS_ActionDeleteProgram + _Newline + LangHelper.FormSPS_ActionCancelProgram;
                        break;
                    case EnumSPSItemStatus.ItemAvailable:
                        newItemList.ToolTipText = currentItem.Name + " " + LangHelper.FormSPS_ActionAddProgram + _Newline + LangHelper.FormSPS_ActionCancelProgram;
                        break;
                    case EnumSPSItemStatus.ItemUpdatable:
                        newItemList.ToolTipText = currentItem.Name + " " + LangHelper.FormSPS_ActionUpdateProgram + _Newline + LangHelper.FormSPS_ActionCancelProgram;
                        break;
                    default:
                        break;
                }
            }
        }
        else
        {
            listViewSPSActionPlan.Items.RemoveByKey(currentItem.Name);
        }

        // WM_HSCROLL, SB_LEFT
        WindowsAPI.SendMessage(listViewSPSActionPlan.Handle, 276, 6, 0);
        listViewSPSActionPlan.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

        // An empty plan collapses the lower panel and disables the button that runs the plan.
        var ActivateGrid = ((listViewSPSActionPlan.Items.Count > 0) ? true : false);
        splitSPSGrids.Panel2Collapsed = !ActivateGrid;
        btnMultiProgram.Enabled = ActivateGrid;
    }

    /// <summary>
    /// Cancels exactly one close after a press on a disabled entry has set the flag. Losing focus
    /// to another application clears the flag first, so the menu still closes in that case.
    /// </summary>
    private void contextualMenuForItemExecution_Closing(object sender, ToolStripDropDownClosingEventArgs e)
    {
        if (e.CloseReason == ToolStripDropDownCloseReason.AppFocusChange)
        {
            contextualMenuForItemExecutionAvoidClosing = false;
        }

        if (contextualMenuForItemExecutionAvoidClosing)
        {
            e.Cancel = true;
            contextualMenuForItemExecutionAvoidClosing = false;
        }
    }

    /// <summary>
    /// The flag set here is read by the Closing handler, which runs when the click would otherwise
    /// close the menu.
    /// </summary>
    private void toolStripDisabled_MouseDown(object sender, EventArgs e)
    {
        contextualMenuForItemExecutionAvoidClosing = true;
    }

    /// <summary>
    /// Runs the command stored in the context menu's Tag. Any exception from launching is shown in
    /// an error box instead of propagating.
    /// </summary>
    private void toolStripExecuteItem(object sender, EventArgs e)
    {
        try
        {
            LaunchCommandHelper.LaunchCommand(contextualMenuForItemExecution.Tag as SyProgramCmd, EnumSyItemAction.Execute);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Same as toolStripExecuteItem but asks to open the command's folder.
    /// </summary>
    private void toolStripOpenFolderItem(object sender, EventArgs e)
    {
        try
        {
            LaunchCommandHelper.LaunchCommand(contextualMenuForItemExecution.Tag as SyProgramCmd, EnumSyItemAction.ShowCmdPath);
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.Message, LangHelper.LaunchCommandHelper_msg_ErrorInLaunchProgram, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    private void searchTools_OnSearchItem(SPSSearchParameters searchFilter)
    {
        FilterProgramList(searchFilter);
    }

    /// <summary>
    /// Rebuilds the grid from the current suite. The sequence shows a busy indicator, pumps
    /// messages so it paints, suspends drawing, loads and filters the list, and then refills the
    /// grid. Every exit path resumes drawing and the search layout it suspended.
    /// </summary>
    private void FilterProgramList(SPSSearchParameters searchFilter)
    {
        ResetForm();

        lblWaitLoading.ForeColor = (ConfigurationHelper.SkinOnForms) ? ColorsHelper.ForeColor : _ColorGray;
        lblWaitLoading.Visible = true;
        picAppOnlineWorking.Visible = true;
        lblDefinitionDate.Visible = false;
        Application.DoEvents();

        // Start to Render the GRID and so
        SuspendDrawing(splitGridAndData);
        SuspendLayoutSearch();

        var currentSuiteBase = SPSInstanceService.GetSuiteBaseInstanceByName(_CurrentSuiteName);
        // A missing suite or one with no root path leaves the grid empty but visible and stops
        // here.
        if (currentSuiteBase == null || currentSuiteBase.SuiteFullPathRoot == null)
        {
            lblWaitLoading.Visible = false;
            dataGridSPSPrograms.Visible = true;
            picAppOnlineWorking.Visible = false;
            ResumeDrawing(splitGridAndData);
            ResumeLayoutSearch();
            return;
        }

        TrashSizeMessageUpdate(false);
        Application.DoEvents();

        var SPSProgramsListAll = currentSuiteBase.GetSuiteCompleteProgramList();
        Application.DoEvents();

        var SPSProgramsListFiltered = FilterPrograms(SPSProgramsListAll, searchFilter);
        Application.DoEvents();

        dataGridSPSPrograms.Visible = false;
        lblNoProgramAvailableSyMenu.Visible = false;

        // The no-programs label appears only when the suite itself has no programs. A filter that
        // matches nothing still builds the grid, just with zero rows.
        if (SPSProgramsListFiltered.Count == 0 && SPSProgramsListAll.Count == 0)
        {
            lblWaitLoading.Visible = false;
            lblNoProgramAvailableSyMenu.Visible = true;
            picAppOnlineWorking.Visible = false;
            ResumeDrawing(splitGridAndData);
            ResumeLayoutSearch();
        }
        else
        {
            InitDataGridView();

            if (ConfigurationHelper.SkinOnForms)
            {
                dataGridSPSPrograms.BackgroundColor = ColorsHelper.BackColor1;
                dataGridSPSPrograms.DefaultCellStyle.ForeColor = ColorsHelper.ForeColor;
                dataGridSPSPrograms.DefaultCellStyle.BackColor = ColorsHelper.BackColor1;
                dataGridSPSPrograms.DefaultCellStyle.SelectionBackColor = ColorsHelper.SelectorColor1;
                dataGridSPSPrograms.DefaultCellStyle.SelectionForeColor = ColorsHelper.ForeColor;
                // With skins on, new and updated rows get the same lightened selector colour.
                _ColorRowBackgroundNewSPS = ControlPaint.LightLight(ColorsHelper.SelectorColor1);
                _ColorRowBackgroundUpdatedSPS = ControlPaint.LightLight(ColorsHelper.SelectorColor1);
            }

            // Drawing resumes before the rows are added, while the grid layout itself stays
            // suspended until all rows are in.
            ResumeDrawing(splitGridAndData);
            SuspendLayoutGridSPS();

            foreach (var currentItem in SPSProgramsListFiltered)
            {
                // Items already queued in the action plan come back checked, so the plan survives
                // a new search.
                var isListItemInActionPlan = listViewSPSActionPlan.Items.ContainsKey(currentItem.Name);
                AddGridItemToDataGrid(currentItem, null, isListItemInActionPlan);
            }

            // Column 1 is the program name column.
            dataGridSPSPrograms.AutoResizeColumn(1);
            dataGridSPSPrograms.ClearSelection();
            lblWaitLoading.Visible = false;
            dataGridSPSPrograms.Visible = true;

            ResumeLayoutGridSPS();
            ResumeLayoutSearch();

            tabControlSuites.Focus();
            Application.DoEvents();

            // Only native suites with a known definition date show it, formatted as
            // year/month/day.
            if (currentSuiteBase.IsNative && ((SPSSuiteNative)currentSuiteBase).DefinitionLastUpdate != null)
            {
                lblDefinitionDate.Text = ((SPSSuiteNative)currentSuiteBase).DefinitionLastUpdate.Value.ToString("yyyy/MM/dd");
                lblDefinitionDate.Visible = true;
            }

            picAppOnlineWorking.Visible = false;
        }
    }

    /// <summary>
    /// Returns a new list and leaves the input list unchanged. It applies the status filter first
    /// and then the text filter; an item must pass both.
    /// </summary>
    private List<SPSGridItem> FilterPrograms(List<SPSGridItem> SPSProgramsList, SPSSearchParameters searchFilter)
    {
        var filterByAttributeName = searchFilter.Attribute.HasFlag(SPSSearchParameters.AttributeEnum.Name);
        var filterByAttributeCategory = searchFilter.Attribute.HasFlag(SPSSearchParameters.AttributeEnum.Category);
        var filterByAttributeDescription = searchFilter.Attribute.HasFlag(SPSSearchParameters.AttributeEnum.Description);
        var filterByAttributePublisher = searchFilter.Attribute.HasFlag(SPSSearchParameters.AttributeEnum.Publisher);

        // If no one attribute is setted, set all by default
        if (!filterByAttributeName && !filterByAttributeCategory && !filterByAttributeDescription && !filterByAttributePublisher)
            filterByAttributePublisher = filterByAttributeDescription = filterByAttributeCategory = filterByAttributeName = true;

        // The Disabled flag switches status filtering off entirely. If Disabled is not set and no
        // other status flag is set, the status filter keeps nothing.
        var filterByNoFilter = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.Disabled);
        var filterByStatusAdded = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.Added);
        var filterByStatusAvailable = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.Available);
        var filterByStatusUpdate = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.NeedsUpdate);
        var filterByStatusNewest = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.Newest);
        var filterByStatusAuto = searchFilter.Status.HasFlag(SPSSearchParameters.StatusEnum.Auto);

        var filterByText = (!string.IsNullOrEmpty(searchFilter.SearchText));

        List<SPSGridItem> SPSProgramsFiltered = SPSProgramsList.Select(p => p).ToList();

        // Gente tem que apresentar todos os Itens.
        if (!filterByNoFilter)
        {
            // Statuses combine with OR. For example, Added plus NeedsUpdate keeps installed items,
            // including automatic ones, together with updatable ones. Newest keeps only available
            // items that are new or updated.
            SPSProgramsFiltered = SPSProgramsFiltered
                .Where(p =>
                (filterByStatusAdded && (p.SPSItemState == EnumSPSItemStatus.ItemAdded || p.SPSItemState == EnumSPSItemStatus.ItemAddedAuto)) ||
                (filterByStatusAuto && p.IsAutoUpdatable) ||
                (filterByStatusAvailable && p.SPSItemState == EnumSPSItemStatus.ItemAvailable) ||
                (filterByStatusUpdate && p.SPSItemState == EnumSPSItemStatus.ItemUpdatable) ||
                (filterByStatusNewest && (p.IsNewSPS || p.IsUpdatedSPS) && p.SPSItemState == EnumSPSItemStatus.ItemAvailable)
                ).ToList();
        }

        if (filterByText)
        {
            // Every space-separated word must appear somewhere in the chosen fields, ignoring
            // case. For example, "text edit" matches an item whose category is "Text Editors".
            // Consecutive spaces yield empty words, and those match every item because IndexOf
            // returns 0 for an empty string.
            string[] filterChunk = searchFilter.SearchText.Split(' ');
            var sep = " ";

            SPSProgramsFiltered = SPSProgramsFiltered.Where(p => filterChunk.All(c =>
            {
                // Fields are joined with spaces, and words contain no spaces, so no word can match
                // across two fields. Publisher is searched only when SPSItem exists.
                string textToSearch = ((filterByAttributeName ? p.Name + sep : sep) +
                (filterByAttributeCategory ? p.Category + sep : sep) +
                (filterByAttributeDescription ? p.Description + sep : sep) +
                (filterByAttributePublisher && p.SPSItem != null ? p.SPSItem.ProgramPublisherName + sep : sep));

                return textToSearch.IndexOf(c, StringComparison.OrdinalIgnoreCase) >= 0;
            })).ToList();
        }

        return SPSProgramsFiltered;
    }
}

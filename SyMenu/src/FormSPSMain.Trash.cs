/*
 * Handles the main form's trash controls. Toggling auto-clean saves the choice to configuration
 * and swaps the empty-trash button icon. Emptying cleans the trash folders of the SyMenu suite,
 * the NirSoft suite and every custom suite, one at a time.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using SyMenu.Controls;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;

#pragma warning disable IDE0034, IDE0051, IDE0100, IDE0130, IDE0160, IDE0290, IDE1006

namespace SyMenu;

public partial class FormSPSMain : SyForm
{
    private void chkAutoTrash_CheckedChanged(object sender, EventArgs e)
    {
        ConfigurationHelper.SPSAutoCleanTrash = chkAutoTrash.Checked;
        // The icon is chosen from the configuration value just written, so the button shows the
        // saved state.
        btnEmptyTrash.Image = ConfigurationHelper.SPSAutoCleanTrash ? AppIconService.Instance.TrashAuto.ToBitmapSafe() : AppIconService.Instance.Trash.ToBitmapSafe();
    }

    private void btnEmptyTrash_MouseEnter(object sender, EventArgs args)
    {
        Cursor = Cursors.Hand;
    }

    private void btnEmptyTrash_MouseLeave(object sender, EventArgs args)
    {
        Cursor = Cursors.Arrow;
    }

    private void btnEmptyTrash_Click()
    {
        AutoTrashFolder(SPSInstanceService.SuiteSyMenu.SuiteFullPathTrash);
        // Each suite's size is recalculated right after its own folder is cleaned, so its stored
        // trash size matches what is left.
        SPSInstanceService.SuiteSyMenu.RecalculateTrashFolderSize();
        AutoTrashFolder(SPSInstanceService.SuiteNirSoft.SuiteFullPathTrash);
        SPSInstanceService.SuiteNirSoft.RecalculateTrashFolderSize();
        List<SPSSuiteBase> customSuites = SPSInstanceService.GetCustomSuites();
        foreach (var suite in customSuites)
        {
            AutoTrashFolder(suite.SuiteFullPathTrash);
            suite.RecalculateTrashFolderSize();
        }
    }
}

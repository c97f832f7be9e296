/*
 * Shows file and folder pickers and draws the disk-space bar in a footer panel. The pickers first
 * try the WinForms dialogs; if showing one throws, a static flag switches this and every later
 * call in the process to native Windows dialogs, which take a different filter format. The folder
 * picker can encode the chosen path against a custom base through ConfigurationHelper. The footer
 * method measures the program's drive and trash folders and rebuilds its SyPanelPartiallyFilled
 * only when the caption or width would change.
 */
using SyMenu.Controls;
using SyMenu.Entities;
using SyMenu.Libraries.Entities;
using SyMenu.Libraries.Helpers;
using SyMenu.Libraries.Services;
using SyMenu.Libraries.Windows;
using SyMenu.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SyMenu.Helpers
{
	public class GraphicalObjectHelper : IDisposable
	{
		/// <summary>
		/// Separator used by the native dialog for filter pairs and to fill the file name buffers.
		/// </summary>
		const char c = '\0';
		/// <summary>
		/// Static, so once a WinForms dialog has failed in any instance, all later picker calls go
		/// straight to the native API.
		/// </summary>
		private static Boolean HasGraphicalObject = true; // Hay solo dos posibilidades IsSyMenu o No IsSyMenu, asumimos inicialmente true y este valor se puede 
														  // cambiar mas adelante por la intervención desde fuera, en ese caso ya como máximo habrán intentado invocar una vez a la paleta de color y otra a las cajas de dialogo...
		public String OpenFileDialogAPI(String startingFolder, String suggestedFileName, List<Tuple<String, String>> filterList, String dialogTitle, IntPtr formHandle)
		{

			// A missing or nonexistent starting folder becomes empty, which leaves the dialog to
			// choose its own start location.
			if (String.IsNullOrEmpty(startingFolder) || !Directory.Exists(startingFolder))
			{
				startingFolder = String.Empty;
			}

			String filter = String.Empty;

            if (filterList != null)
			{
				foreach (Tuple<String, String> tuple in filterList)
				{
                    // WinForms wants "desc|pattern" pairs joined by '|', while the native dialog
                    // wants "desc (pattern)" and pattern separated by null chars; e.g. ("Text",
                    // "*.txt") gives "Text|*.txt|" or "Text (*.txt)", null, "*.txt", null.
                    if (HasGraphicalObject)
                    {
                        filter += tuple.Item1 + "|" + tuple.Item2 + "|";
					}
					else
					{
                        filter += tuple.Item1 + @" (" + tuple.Item2 + @")" + c + tuple.Item2 + c;
					}

				}
			}
			// Drops the trailing separator added after the last pair, so "Text|*.txt|" becomes
			// "Text|*.txt".
			if (filter.Length > 0)
			{
				filter = filter.Remove(filter.Length - 1);
			}

            if (HasGraphicalObject)
            {
                using (OpenFileDialog openFileDialog = new OpenFileDialog())
                {
					openFileDialog.Reset();
                    openFileDialog.Title = dialogTitle;
                    openFileDialog.Filter = filter;
                    openFileDialog.InitialDirectory = startingFolder;
                    openFileDialog.FileName = suggestedFileName;
                    // An exception from ShowDialog switches the flag, so the native dialog below
                    // runs within this same call.
                    try
                    {
                        if (openFileDialog.ShowDialog() == DialogResult.OK)
                        {
                            return openFileDialog.FileName;
                        }
                    }
                    catch
                    {
                        // termina preguntandolo por el("APIOS")
                        HasGraphicalObject = false;
                    }


                }
            }

			if (!HasGraphicalObject)
			{
				// Pads the suggested name with null chars to 256 characters so the dialog has a
				// buffer to write the chosen path into; a name longer than 256 makes the pad count
				// negative and the String constructor throws.
				suggestedFileName = (String.IsNullOrEmpty(suggestedFileName) ? String.Empty : suggestedFileName) + new String(c, 256 - (String.IsNullOrEmpty(suggestedFileName) ? String.Empty : suggestedFileName).Length);

				var ofn = new WindowsDialogOpenFileAPI.OpenFileName();
				ofn.structSize = Marshal.SizeOf(ofn);
				ofn.filter = filter;
				ofn.file = suggestedFileName;
				// The buffer lengths passed to the API are taken from the padded strings, 256 for
				// the path and 64 for the title.
				ofn.maxFile = ofn.file.Length;
				ofn.fileTitle = new String(c, 64);
				ofn.maxFileTitle = ofn.fileTitle.Length;
				ofn.initialDir = startingFolder;
				ofn.title = dialogTitle;

				if (WindowsDialogOpenFileAPI.GetOpenFileName(ofn))
				{
					return ofn.file;
				}
			}

			return null;

		}

		public String OpenFolderDialogAPI(String startingFolder, String folderBase, String dialogTitle, IntPtr formHandle, Boolean getPathVirtualized)
		{

			String folder = null;

            if (HasGraphicalObject)
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Reset();
                    // The start path is resolved against folderBase first, since stored paths may
                    // be relative to a custom base.
                    folderBrowserDialog.SelectedPath = ConfigurationHelper.RelativePathResolveCustomBase(startingFolder, folderBase);
                    folderBrowserDialog.ShowNewFolderButton = false;
                    folderBrowserDialog.Description = dialogTitle;
                    try
                    {
                        if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                        {
                            folder = folderBrowserDialog.SelectedPath;
                        }
                    }
                    catch
                    {
                        // termina preguntandolo por el("APIOS")
                        HasGraphicalObject = false;
                    }
                }
            }

            // Also runs when the WinForms dialog threw in this call, so the user still gets a
            // picker.
            if (!HasGraphicalObject)
            {
                var ofn2 = new WindowsDialogOpenFolderAPI();
                folder = ofn2.SelectFolder(dialogTitle, startingFolder, formHandle);
            }

			// Only an existing folder whose path starts with a drive letter is encoded against
			// folderBase; UNC paths and cancelled picks come back unchanged.
			if (getPathVirtualized && !String.IsNullOrEmpty(folder) && Directory.Exists(folder) && Char.IsLetter(folder, 0))
			{
				DriveInfo driveInfo = new DriveInfo(folder);
				folder = ConfigurationHelper.RelativePathEncodeCustomBase(folder, folderBase);
			}

			return folder;
		}
		public PictureBox GetProgressIndicator()
		{
			PictureBox picProcessing = new PictureBox() { Size = new System.Drawing.Size(20, 6) };
			picProcessing.Image = AppImageService.Instance.ProgressIndicatorBlueAnimated;
			return picProcessing;
		}
		
		/// <summary>
		/// With forceRepaint false the current bar's caption and width are read first so an
		/// unchanged bar is not rebuilt.
		/// </summary>
		public void DisplayDiskSpaceAndFooterTipLabel(Int32 barWidth, SyFlowLayoutPanel flowLayoutPanel, Boolean forceRepaint, Boolean showTrash)
		{
			String caption = String.Empty;
			Int32 barWidthActual = 0;

			if (!forceRepaint)
			{
				try
				{
					foreach (var control in flowLayoutPanel.Controls)
					{
						if (control is SyPanelPartiallyFilled)
						{
							SyPanelPartiallyFilled sy = control as SyPanelPartiallyFilled;
							caption = sy.Caption;
							barWidthActual = sy.Width;
						}
					}
				}
				catch
				{

				}
			}

			try
			{
				String captionTarget = String.Empty;
				Int32 progressUsedFrom100 = 100;
				Int32 progressUsedTrash = 0;
				// A drive starting with two backslashes is a network share; it gets a fixed
				// caption, a full bar at 100 and no trash share.
				bool isLocalDrive = !ConfigurationHelper.AppDrive.StartsWith(@"\\");
                Int32 barHeight;
				SyPanelPartiallyFilled statusLabelDiskSpace;

				if (isLocalDrive)
				{
					Double freeSpace = 0;
					Double totalSpace = 0;
					Double usedSpace = 0;
					DriveInfo driveInfo = new DriveInfo(ConfigurationHelper.AppDrive);
					// Bytes divided by 1048576 and then 1024 give GiB, e.g. 500 GiB total and 100
					// GiB free leave 400 GiB used, so the bar is 80 percent filled.
					freeSpace = (driveInfo.TotalFreeSpace / 1048576.0) / 1024;
					totalSpace = (driveInfo.TotalSize / 1048576.0) / 1024;
					usedSpace = totalSpace - freeSpace;
					// Backslashes are stripped from the drive for display, so "C:\" is shown as
					// "C:".
					captionTarget = String.Format(" " + LangHelper.FormConfiguration_statusLabelDiskSpace_DiskSpace + "  ", ConfigurationHelper.AppDrive.Replace(@"\", ""), freeSpace, totalSpace);
					progressUsedFrom100 = (Int32)((usedSpace * 100) / totalSpace);

					if (showTrash)
					{
						SPSInstanceService.SuiteSyMenu.RecalculateTrashFolderSize();
						SPSInstanceService.SuiteNirSoft.RecalculateTrashFolderSize();
						Int64 fileTrashSize = SPSInstanceService.SuiteSyMenu.FolderTrashSize + SPSInstanceService.SuiteNirSoft.FolderTrashSize;


						// Trash

						progressUsedTrash = 0;

						if (fileTrashSize > 0)
						{
							// Trash size as a truncated percent of the drive, e.g. 2 GiB of trash
							// on 500 GiB is 0.4, truncated to 0.
							progressUsedTrash = (Int32)((fileTrashSize / 1048576.0) / 1024 * 100 / totalSpace);
							// A trash over 1 MiB that rounds down to 0 percent is still shown as 1
							// percent so it stays visible.
							if (progressUsedTrash == 0 && fileTrashSize > 1048576)
							{
								progressUsedTrash = 1;
							}
						}
					}

				}
				else
				{
					captionTarget = LangHelper.FormConfiguration_statusLabelNetworkDrive;
				}

				// For a local drive the target caption begins with a space, so after a forced
				// repaint it never matches the empty caption and the bar is always rebuilt.
				if (captionTarget == caption && barWidth == barWidthActual)
				{
					return;
				}

				barHeight = 20;
				statusLabelDiskSpace = new SyPanelPartiallyFilled(captionTarget, progressUsedFrom100, progressUsedTrash, barWidth, barHeight);

				// Layout is suspended while the old bar is removed and the new one added, so the
				// panel lays out once.
				flowLayoutPanel.SuspendLayout();

				flowLayoutPanel.Controls.Clear();
				flowLayoutPanel.Controls.Add(statusLabelDiskSpace);
				flowLayoutPanel.Refresh();

				flowLayoutPanel.ResumeLayout();
			}
			catch
			{

			}

		}


		public void Dispose()
		{
		}
	}
}

/*
 * Builds a scan from the checked rows of the path list and starts it when the scan button is
 * clicked. Each row is read through late-bound member access and, by its column 1 text, becomes a
 * protected folder, an excluded mask or folder, or a scan location with a mask, size range and
 * date range. For two search modes StartAsyncOperation is awaited first while CloudFileList is
 * empty. After validation, earlier results and status are reset and DScan.StartScan runs with the
 * options set here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AppSupport;
using DupeModels;
using FileScanner;
using FileSearch;
using Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using RuntimeSupport;

namespace DuplicateFinder
{
	public partial class MainForm : FormBase
	{
		private async void ScanButton_Click(object sender, EventArgs e)
		{
			var ctl = CtlList1;
			// The non-short-circuit & binds tighter than |, so this is an OR of four pairs: each
			// pairs a SearchFor value with one option button, and every comparison is evaluated.
			bool needsDefaults = AppState.SearchFor == StringTable.CXtvlDkCPA(1692) & ctl.opt3.Checked
				| AppState.SearchFor == StringTable.CXtvlDkCPA(1700) & ctl.opt1.Checked
				| AppState.SearchFor == StringTable.CXtvlDkCPA(1712) & ctl.opt1.Checked
				| (AppState.SearchFor == StringTable.CXtvlDkCPA(1092) | AppState.SearchFor == StringTable.CXtvlDkCPA(1096)) & ctl.opt2.Checked;
			if (needsDefaults)
			{
				// If none of the four boxes is ticked, all four are ticked so the scan has
				// something to compare by.
				if (!ctl.chk1.Checked & !ctl.chk2.Checked & !ctl.chk3.Checked & !ctl.chk4.Checked)
				{
					ctl.chk1.Checked = true;
					ctl.chk2.Checked = true;
					ctl.chk3.Checked = true;
					ctl.chk4.Checked = true;
				}
				// In this mode chk4 is cleared even if the user ticked it, and even if the
				// defaults above just set it.
				if (AppState.SearchFor == StringTable.CXtvlDkCPA(1700))
				{
					ctl.chk4.Checked = false;
				}
			}
			ctl = null;

			if ((AppState.SearchFor == StringTable.CXtvlDkCPA(1092) | AppState.SearchFor == StringTable.CXtvlDkCPA(1096)) & AppState.CloudFileList.Count == 0)
			{
				// StartAsyncOperation empties the path list; the locations this scan starts on are
				// put back.
				var locations = new ListViewItem[CtlList1.lstPaths.Items.Count];
				CtlList1.lstPaths.Items.CopyTo(locations, 0);
				await StartAsyncOperation();
				CtlList1.lstPaths.Items.AddRange(locations);
				// The scan is abandoned if CloudFileList is still empty after the operation.
				if (AppState.CloudFileList.Count == 0)
				{
					return;
				}
			}

			// A new scanner and protect list are made on each click, so nothing carries over from
			// the last scan, even if a check below returns early.
			DScan = new FileScanner2();
			AppState.ProtectFolders = new List<string>();

			foreach (object item in CtlList1.lstPaths.CheckedItems)
			{
				string mask = StringTable.CXtvlDkCPA(900);
				string date1 = "";
				string date2 = "";
				long size1 = 0L;
				long size2 = 0L;

				// For these rows the path, with a suffix added, goes through CallPathHelper and is
				// then only protected, never scanned.
				if (Operators.ConditionalCompareObjectEqual(SubItemText(item, 1), StringTable.CXtvlDkCPA(1956), false))
				{
					AppState.ProtectFolders.Add(Conversions.ToString(CallPathHelper(Operators.ConcatenateObject(GetMember(item, StringTable.CXtvlDkCPA(4332)), StringTable.CXtvlDkCPA(2264)))));
				}
				else if (Operators.ConditionalCompareObjectEqual(SubItemText(item, 1), StringTable.CXtvlDkCPA(1960), false))
				{
					if (Strings.Trim(Conversions.ToString(GetMember(item, StringTable.CXtvlDkCPA(4336)))) == "")
					{
						// ExFileMask is a single value, so when several such rows exist the last
						// one wins.
						DScan.ExFileMask = Conversions.ToString(SubItemText(item, 2));
					}
					if (Strings.Trim(Conversions.ToString(GetMember(item, StringTable.CXtvlDkCPA(4336)))) != "")
					{
						object[] args = { GetMember(item, StringTable.CXtvlDkCPA(4332)) };
						bool[] copyBack = { true };
						// copyBack marks the argument as ByRef: if the helper changes it, the new
						// value is written back to the row's member.
						object folder = NewLateBinding.LateGet(null, PathHelperType(), StringTable.CXtvlDkCPA(3692), args, null, null, copyBack);
						if (copyBack[0])
						{
							NewLateBinding.LateSetComplex(item, null, StringTable.CXtvlDkCPA(4332), new object[] { args[0] }, null, null, true, false);
						}
						DScan.ExFolders.Add(Conversions.ToString(folder));
					}
				}
				else
				{
					if (Operators.ConditionalCompareObjectEqual(SubItemText(item, 1), StringTable.CXtvlDkCPA(1992), false))
					{
						try
						{
							mask = Conversions.ToString(SubItemText(item, 2));
							int index = mask.IndexOf(StringTable.CXtvlDkCPA(4340));
							// An index of 0 or -1 keeps the whole column text as the mask.
							// Example: a 10-character text with the separator at index 3 gives
							// Substring(4, 5), the characters after the separator except the last
							// one.
							if (index > 0)
							{
								mask = checked(mask.Substring(index + 1, mask.Length - (index + 2)));
							}
						}
						catch (Exception)
						{
							// A negative length, as when the separator is the last character,
							// throws here and the default mask is used.
							mask = StringTable.CXtvlDkCPA(900);
						}
					}

					if (Operators.ConditionalCompareObjectNotEqual(SubItemText(item, 3), StringTable.CXtvlDkCPA(1948), false))
					{
						try
						{
							// The parts are expected as lower bound, separator, upper bound, unit.
							// Fewer than four parts throws, and the catch below sets both sizes to
							// zero.
							string[] parts = Strings.Split(Conversions.ToString(SubItemText(item, 3)), StringTable.CXtvlDkCPA(1376), -1, CompareMethod.Binary);
							string unit = parts[3];
							if (unit == StringTable.CXtvlDkCPA(2536))
							{
								size1 = checked((long)Math.Round(Conversion.Val(Conversions.ToDouble(parts[0]) * 1024d)));
								size2 = checked((long)Math.Round(Conversion.Val(Conversions.ToDouble(parts[2]) * 1024d)));
							}
							else if (unit == StringTable.CXtvlDkCPA(2540))
							{
								// Example: a lower bound of 2 with this unit gives 2 × 1024 × 1024
								// = 2097152. An unknown unit leaves both sizes at zero.
								size1 = checked((long)Math.Round(Conversion.Val(Conversions.ToDouble(parts[0]) * 1024d) * 1024d));
								size2 = checked((long)Math.Round(Conversion.Val(Conversions.ToDouble(parts[2]) * 1024d) * 1024d));
							}
							else if (unit == StringTable.CXtvlDkCPA(2544))
							{
								size1 = checked((long)Math.Round(Conversion.Val(Conversion.Val(Conversions.ToDouble(parts[0]) * 1024d) * 1024d) * 1024d));
								size2 = checked((long)Math.Round(Conversion.Val(Conversion.Val(Conversions.ToDouble(parts[2]) * 1024d) * 1024d) * 1024d));
							}
						}
						catch (Exception)
						{
							size1 = 0L;
							size2 = 0L;
						}
					}

					if (Operators.ConditionalCompareObjectNotEqual(SubItemText(item, 4), StringTable.CXtvlDkCPA(1952), false))
					{
						try
						{
							string[] parts = Strings.Split(Conversions.ToString(SubItemText(item, 4)), StringTable.CXtvlDkCPA(1376), -1, CompareMethod.Binary);
							date1 = parts[0];
							date2 = parts[2];
							// An unrecognised kind leaves DScan.DateOption as it was, while the
							// two dates are still kept.
							string dateKind = parts[3];
							if (dateKind == StringTable.CXtvlDkCPA(2584))
							{
								DScan.DateOption = FileScanner2.DateFilterMode.Modified;
							}
							else if (dateKind == StringTable.CXtvlDkCPA(2580))
							{
								DScan.DateOption = FileScanner2.DateFilterMode.Created;
							}
						}
						catch (Exception)
						{
							// Both dates are cleared here even if they were already read, as when
							// parts[3] is missing.
							date1 = "";
							date2 = "";
						}
					}

					// Zero sizes and empty dates are passed through as they are when the column
					// held its default text or when parsing failed.
					var location = new FileScanner2.LocationInfo();
					location.Path = Conversions.ToString(GetMember(item, StringTable.CXtvlDkCPA(4332)));
					location.Mask = mask;
					location.MinSize = size1;
					location.MaxSize = size2;
					location.StartDate = date1;
					location.EndDate = date2;
					location.PathID = Conversions.ToString(GetMember(item, StringTable.CXtvlDkCPA(4344)));
					DScan.Locations.Add(location);

					// A location of this kind is both scanned and added to the protected folders.
					if (Operators.ConditionalCompareObjectEqual(PathKind(item), StringTable.CXtvlDkCPA(1996), false))
					{
						AppState.ProtectFolders.Add(Conversions.ToString(CallPathHelper(Operators.ConcatenateObject(GetMember(item, StringTable.CXtvlDkCPA(4332)), StringTable.CXtvlDkCPA(2264)))));
					}
				}
			}

			if (DScan.Locations.Count == 0)
			{
				Interaction.MsgBox(StringTable.CXtvlDkCPA(4352), MsgBoxStyle.Information, StringTable.CXtvlDkCPA(712));
				return;
			}

			// This mode needs at least one checked row of each of two kinds. The loop checks every
			// checked row, including the rows handled as protected or excluded above.
			if (AppState.SearchFor == StringTable.CXtvlDkCPA(1700) & CtlList1.opt2.Checked)
			{
				bool hasFirstKind = false;
				bool hasSecondKind = false;
				foreach (object item in CtlList1.lstPaths.CheckedItems)
				{
					if (Operators.ConditionalCompareObjectEqual(PathKind(item), StringTable.CXtvlDkCPA(1996), false))
					{
						hasFirstKind = true;
					}
					if (Operators.ConditionalCompareObjectEqual(PathKind(item), StringTable.CXtvlDkCPA(4324), false))
					{
						hasSecondKind = true;
					}
				}
				if (!hasFirstKind | !hasSecondKind)
				{
					Interaction.MsgBox(StringTable.CXtvlDkCPA(4356), MsgBoxStyle.Information, StringTable.CXtvlDkCPA(712));
					return;
				}
			}

			AppState.FilesDB = new List<FileEntry>();
			AppState.DupesList = new List<FileEntry>();
			// The grid is unbound so that it does not show the lists just replaced.
			Grid1.dgv.DataSource = null;
			vDupesCnt = 0;
			vDupesSize = 0L;
			vStatus1 = "";
			vStatus2 = "";
			// This is the same condition that sets DScan.ScanFolders below. In that case the
			// action menu and the grid's context menu are withdrawn.
			if (AppState.SearchFor == StringTable.CXtvlDkCPA(1700) & CtlList1.opt1.Checked)
			{
				mAction.Visible = false;
				Grid1.dgv.ContextMenuStrip = null;
			}
			else
			{
				mAction.Visible = true;
				Grid1.dgv.ContextMenuStrip = ctxAction;
			}
			// The timer, the cancel flag and the scanning UI state are set before StartScan, as
			// are all of DScan's options.
			vTime.Restart();
			DoCancel = false;
			SetScanningState(true);
			DScan.HiddenFiles = mScanHidden.Checked;
			// The menu item is inverted here: when it is ticked, system files are not protected.
			DScan.ProtectSystemFiles = !mScanSysFiles.Checked;
			DScan.ScanFolders = AppState.SearchFor == StringTable.CXtvlDkCPA(1700) & CtlList1.opt1.Checked;
			DScan.StartScan();
		}

		private static object GetMember(object target, string name, params object[] args)
		{
			return NewLateBinding.LateGet(target, null, name, args, null, null, null);
		}

		private static object SubItemText(object item, int index)
		{
			// Reads an indexed member of the row, then its member 4332, which is the same member
			// name used to read a row's path.
			return GetMember(GetMember(item, StringTable.CXtvlDkCPA(4328), index), StringTable.CXtvlDkCPA(4332));
		}

		private static object PathKind(object item)
		{
			// Like SubItemText, but reads member 4336 of the entry at index 1 of member 4348.
			return GetMember(GetMember(item, StringTable.CXtvlDkCPA(4348), 1), StringTable.CXtvlDkCPA(4336));
		}

		private static Type PathHelperType()
		{
			// Resolves the helper type at run time from a type handle.
			return Type.GetTypeFromHandle(AssemblyTypeLocator.ResolveTypeHandle(16777397));
		}

		private static object CallPathHelper(object argument)
		{
			// Calls the same static member as the ByRef call in the excluded-folder branch, but
			// without copy-back, so the argument is never written back.
			return NewLateBinding.LateGet(null, PathHelperType(), StringTable.CXtvlDkCPA(3692), new object[] { argument }, null, null, null);
		}
	}
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DuplicateFinder
{
	public partial class MainForm : global::Forms.FormBase
	{
		/// <summary>
		/// Relabels the shared mark items to suit whichever submenu opened, and does nothing while
		/// entry 492 is blocked. If the sender's key matches no branch, the labels stay as they
		/// were, but the key is still stored at the end.
		/// </summary>
		private void UpdateMarkLabels(object sender, global::System.EventArgs e)
		{
			bool flag = !AppSupport.StringTable.IsBlocked(492);
			if (flag)
			{
				// The value read here picks the branch. The same value is read again at the end
				// and stored as the prefix for the click handlers.
				object tag = NewLateBinding.LateGet(sender, null, AppSupport.StringTable.GetString(1912), new object[0], null, null, null);
				flag = Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.GetString(3248), TextCompare: false);
				if (flag)
				{
					mMark1.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(91), "");
					mMark2.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(92), "");
				}
				else
				{
					flag = Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.GetString(3260), TextCompare: false);
					if (flag)
					{
						mMark1.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(93), "");
						mMark2.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(94), "");
					}
					else
					{
						flag = Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.GetString(3272), TextCompare: false);
						if (flag)
						{
							mMark1.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(99), "");
							mMark2.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(100), "");
						}
						else
						{
							flag = Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.GetString(3172), TextCompare: false);
							if (flag)
							{
								string fileLabel = "";
								try
								{
									// With no selected row or no such cell, the exception is
									// swallowed and fileLabel stays empty, so the menu text shows
									// an empty name instead of failing.
									fileLabel = AppSupport.StringTable.GetString(2000) + FileScanner.AppState.GetFileNameFromPath(Conversions.ToString(Grid1.dgv.SelectedRows[0].Cells[AppSupport.StringTable.GetString(664)].Value)).ToLower() + AppSupport.StringTable.GetString(2000);
								}
								catch (System.Exception ex)
								{
									ProjectData.SetProjectError(ex);
									ProjectData.ClearProjectError();
								}
								mSelLocation.Text = Strings.StrConv(mSelByFileName.Text, VbStrConv.ProperCase, 0);
								mSelLocation.Tag = AppSupport.StringTable.GetString(664);
								mPathMark1.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(204), "");
								mPathMark2.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(70), ""), fileLabel);
								mPathMark3.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(95), "");
								mPathMark4.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(96), "");
							}
							else
							{
								flag = Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.GetString(3184), TextCompare: false);
								if (flag)
								{
									string[] folderParts;
									string folderLabel = "";
									try
									{
										folderParts = Strings.Split(Conversions.ToString(Grid1.dgv.SelectedRows[0].Cells[AppSupport.StringTable.GetString(668)].Value), AppSupport.StringTable.GetString(2264), -1, CompareMethod.Binary);
										// Takes the second-to-last part of the split: for parts
										// [a, b, c] the label uses b. With fewer than two parts
										// the index is negative, the access throws, and
										// folderLabel stays empty.
										folderLabel = AppSupport.StringTable.GetString(2000) + folderParts[checked(folderParts.Count<string>() - 2)] + AppSupport.StringTable.GetString(2000);
									}
									catch (System.Exception ex3)
									{
										ProjectData.SetProjectError(ex3);
										ProjectData.ClearProjectError();
									}
									mSelLocation.Text = mSelByLocation.Text;
									mSelLocation.Tag = AppSupport.StringTable.GetString(3708);
									mPathMark1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(68), ""), folderLabel);
									mPathMark2.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(69), ""), folderLabel);
									mPathMark3.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(97), "");
									mPathMark4.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(98), "");
								}
							}
						}
					}
				}
				// Runs for every branch, including no match. ApplyMarkAction and MarkBySortOrder
				// build their action key from this Tag, so a click before any drop-down has opened
				// sees whatever Tag held before.
				mMark1.Tag = RuntimeHelpers.GetObjectValue(NewLateBinding.LateGet(sender, null, AppSupport.StringTable.GetString(1912), new object[0], null, null, null));
			}
		}

		private void ApplyMarkAction(object sender, global::System.EventArgs e)
		{
			bool flag = !AppSupport.StringTable.IsBlocked(496);
			if (flag)
			{
				// The key is mMark1.Tag, a separator, then the clicked item's value. The same item
				// therefore yields different keys depending on which submenu opened last.
				string actionKey = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mMark1.Tag, AppSupport.StringTable.GetString(392)), NewLateBinding.LateGet(sender, null, AppSupport.StringTable.GetString(1912), new object[0], null, null, null)));
				if (Operators.CompareString(actionKey, AppSupport.StringTable.GetString(3712), false) == 0)
				{
					List<DupeModels.FileEntry> list = FileScanner.AppState.DupesList;
					Func<DupeModels.FileEntry, bool> predicate;
					// The predicate is built once and cached in DelegateCache for later calls.
					if (DelegateCache.ExcludedPatternPredicate != null)
					{
						predicate = DelegateCache.ExcludedPatternPredicate;
					}
					else
					{
						predicate = new Func<DupeModels.FileEntry, bool>(DelegateCache.Instance.MatchesExcludedPattern);
						DelegateCache.ExcludedPatternPredicate = predicate;
					}
					IEnumerable<DupeModels.FileEntry> source = list.Where(predicate);
					IEnumerator<DupeModels.FileEntry> enumerator = null;
					try
					{
						enumerator = source.GetEnumerator();
						while (enumerator.MoveNext())
						{
							DupeModels.FileEntry current = enumerator.Current;
							// Only entries with RowState 0 get marked. Other entries keep their
							// current mark, and nothing already marked is cleared.
							flag = current.RowState == 0;
							if (flag)
							{
								current.Mark = true;
							}
						}
					}
					finally
					{
						if (enumerator != null)
						{
							enumerator.Dispose();
						}
					}
					// Marks are set on the entries directly, so the grid summary has to be
					// refreshed here.
					Grid1.RefreshSummary();
				}
				else if (Operators.CompareString(actionKey, AppSupport.StringTable.GetString(3716), false) == 0)
				{
					mMarkSel1.Tag = AppSupport.StringTable.GetString(3300);
					// The sender's value is overwritten only while ApplySelectionMarks runs, since
					// that method reads it. Afterwards it is set to a fixed value rather than the
					// one read into actionKey.
					NewLateBinding.LateSet(sender, null, AppSupport.StringTable.GetString(1912), new object[1] { AppSupport.StringTable.GetString(3320) }, null, null);
					ApplySelectionMarks(RuntimeHelpers.GetObjectValue(sender), e);
					NewLateBinding.LateSet(sender, null, AppSupport.StringTable.GetString(1912), new object[1] { AppSupport.StringTable.GetString(3232) }, null, null);
				}
				else if (Operators.CompareString(actionKey, AppSupport.StringTable.GetString(3720), false) == 0)
				{
					mMarkSel1.Tag = AppSupport.StringTable.GetString(3300);
					ApplySelectionMarks(RuntimeHelpers.GetObjectValue(sender), e);
				}
				else if (Operators.CompareString(actionKey, AppSupport.StringTable.GetString(3724), false) == 0)
				{
					mMarkSel1.Tag = AppSupport.StringTable.GetString(3300);
					ApplySelectionMarks(RuntimeHelpers.GetObjectValue(sender), e);
				}
			}
		}

		private void MarkBySortOrder(object sender, global::System.EventArgs e)
		{
			// Builds the same key shape as ApplyMarkAction, so it depends on mMark1.Tag having
			// been set by UpdateMarkLabels.
			MarkDuplicatesBySortKey(Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject(mMark1.Tag, AppSupport.StringTable.GetString(392)), NewLateBinding.LateGet(sender, null, AppSupport.StringTable.GetString(1912), new object[0], null, null, null))));
		}
	}
}

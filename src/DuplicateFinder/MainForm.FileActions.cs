/*
 * Handles two actions on the shared duplicate list: dropping marked entries, and running a chosen
 * clean-up action on it. The action handler first checks the license. It then compares a stored
 * hash with one rebuilt from license data, and only after that picks a branch from a property of
 * the clicked control read by late binding. Several branches call ReviewGroups first, which shows
 * fully marked groups one at a time, and a false result from it stops the action. Both paths read
 * and change FileScanner.AppState.DupesList and the summary shown by Grid1.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.Devices;
using Microsoft.VisualBasic.CompilerServices;
using Binding;
using DupeModels;
using static AppSupport.StringTable;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        /// <summary>
        /// Drops marked entries, then drops groups reduced to one entry, and rebinds the grid to a
        /// fresh collection over the same list. Any exception is swallowed, so a failure part way
        /// leaves the list partly pruned and the grid not rebound.
        /// </summary>
        private void RemoveDuplicates(object sender, EventArgs e)
        {
            try
            {
                var ds = FileScanner.AppState.DupesList;
                // ToArray copies the marked entries first, so the list is not changed while the
                // filter is still running over it.
                foreach (var item in ds.Where(c => c.Mark).ToArray())
                    FileScanner.AppState.DupesList.Remove(item);
                // After marked entries are dropped, a Grp group left with one entry no longer
                // holds a duplicate and is removed too. Example: a group of 3 with 2 marked ends
                // with 1 entry, so that entry goes as well.
                var res = FileScanner.AppState.DupesList.GroupBy(n => n.Grp, (key, group) => new { GroupId = key, Group = group }).Where(n => n.Group.Count() == 1);
                foreach (var iGroup in res)
                {
                    foreach (var zInfo in iGroup.Group)
                        FileScanner.AppState.DupesList.Remove(zInfo);
                }

                Grid1.dgv.DataSource = new BindableCollection<FileEntry>(FileScanner.AppState.DupesList);
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void HandleActionClick(object sender, EventArgs e)
        {
            // The single | evaluates both sides, so GetVersion is read even when ChkLicense is
            // false. Conversion.Val parses only the leading number of each string, and text with
            // no leading number gives 0.
            bool y = !FileScanner.AppState.ChkLicense | Conversion.Val(FileScanner.AppState.License.GetVersion()) < Conversion.Val(GetString(372));
            if (y)
            {
                using (var q = new LicenseDialog())
                    q.ShowDialog(this);
                return;
            }

            // The three stored settings are decrypted. The first is the expected hash, and the
            // other two go into the text hashed below.
            string @string = DecryptString(FileScanner.AppState.xSettings.GetValue(GetString(2244), ""));
            string string2 = DecryptString(FileScanner.AppState.xSettings.GetValue(GetString(2248), ""));
            string string3 = DecryptString(FileScanner.AppState.xSettings.GetValue(GetString(2252), ""));
            // The hash input joins the license name, the second setting, the license code and the
            // third setting with the same separator. EmptyIfNull is applied to the joined text
            // before hashing.
            string string4 = ComputeMd5Hash(EmptyIfNull((FileScanner.AppState.License.GetLicenseName() + GetString(156) + string2 + GetString(156) + FileScanner.AppState.License.GetLicenseCode() + GetString(156) + string3)));
            // The comparison is ordinal and case-sensitive. On a mismatch the handler ends with no
            // message and no summary refresh.
            bool bw = Operators.CompareString(@string, string4, TextCompare: false) == 0;
            if (bw)
            {
                // The property named by entry 1912 is read from sender by late binding on each
                // comparison, so any control exposing that property can use this handler. Two of
                // its values select review followed by the action form.
                bool reviewAndAct = Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(616), TextCompare: false), Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(3408), TextCompare: false)));
                if (reviewAndAct)
                {
                    // ReviewGroups returns a boxed bool, so it is compared as an object. False
                    // means the user aborted a group review.
                    bool cancelled = Operators.ConditionalCompareObjectEqual(ReviewGroups(), false, TextCompare: false);
                    if (cancelled)
                        return;
                    using (var actionForm = new DuplicateCleaner.DuplicateActionForm())
                    {
                        actionForm.WhatAction = GetString(2232);
                        actionForm.ShowDialog(this);
                    }
                }
                else
                {
                    // A third property value only shows the info dialog and changes nothing in the
                    // list.
                    bool showInfo = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(3396), TextCompare: false);
                    if (showInfo)
                    {
                        using (var infoDialog = new InfoDialog())
                            infoDialog.ShowDialog(this);
                    }
                    else
                    {
                        bool reviewFirst = Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(2792), TextCompare: false), Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(3384), TextCompare: false)));
                        if (reviewFirst)
                        {
                            // As before the delete, a cancelled review stops here.
                            if (Operators.ConditionalCompareObjectEqual(ReviewGroups(), false, TextCompare: false))
                                return;
                        }

                        using (var folderDialog = new FolderBrowserDialog())
                        {
                            folderDialog.ShowNewFolderButton = true;
                            folderDialog.Description = GetString(3796);
                            // The dialog is shown without an owner. Any result but OK skips the
                            // action, though the summary is still refreshed further down.
                            bool folderChosen = folderDialog.ShowDialog() == DialogResult.OK;
                            if (folderChosen)
                            {
                                using (var actionForm = new DuplicateCleaner.DuplicateActionForm())
                                {
                                    // The string table suffix is appended to the chosen folder to
                                    // form the target path handed to the action form.
                                    actionForm.ActionPath = folderDialog.SelectedPath + GetString(2264);
                                    // This repeats the reviewFirst test. Senders that went through
                                    // review get one action, and all other senders reaching here
                                    // get a different one.
                                    var firstAction = Conversions.ToBoolean(Operators.OrObject(Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(2792), TextCompare: false), Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, GetString(1912), new object[0], null, null, null), GetString(3384), false)));
                                    if (firstAction)
                                        actionForm.WhatAction = GetString(2236);
                                    else
                                        actionForm.WhatAction = GetString(2240);
                                    actionForm.ShowDialog(this);
                                }
                            }
                        }
                    }
                }
                // Runs after every branch under a valid key, including a cancelled folder prompt.
                Grid1.RefreshSummary();
            }
        }

        /// <summary>
        /// Walks the duplicate groups and shows a review dialog for each group whose entries are
        /// all marked. It returns false only when the user aborts, wrapped in an object.
        /// </summary>
        private object ReviewGroups()
        {
            bool result;
            // When Searched equals this entry, no dialog is shown and the caller goes ahead.
            if (Operators.CompareString(FileScanner.AppState.Searched, GetString(2096), false) == 0)
            {
                result = true;
            }
            else
            {
                var ds = FileScanner.AppState.DupesList;
                // Groups hold every entry, so a group is reviewed only when all of it is marked.
                var res = ds.GroupBy(n => n.Grp, (key, group) => new { GroupId = key, Group = group });
                bool proceed = true;
                foreach (var iGroup in res)
                {
                    int markedCount = 0;
                    foreach (var zInfo in (iGroup.Group))
                        if (zInfo.Mark)
                            markedCount = checked(markedCount + 1);
                    // Example: a group of 3 with 3 marked is reviewed, while the same group with 2
                    // marked is skipped, since one unmarked copy survives.
                    bool reviewGroup = ((markedCount == iGroup.Group.Count()) | ((markedCount == 1) & (iGroup.Group.Count() == 1)));
                    if (reviewGroup)
                    {
                        using (var dialog = new GroupReviewDialog())
                        {
                            // The dialog grid is bound directly to this group's entries.
                            dialog.Grid1.dgv.DataSource = iGroup.Group;
                            dialog.ShowDialog(this);
                            // One reply value ends the walk with false. Another ends it with true
                            // and skips the remaining groups. Any other reply moves on to the next
                            // group.
                            bool abort = Operators.CompareString(dialog.returnVal, GetString(1036), false) == 0;
                            if (abort)
                            {
                                proceed = false;
                                break;
                            }

                            bool stopReview = Operators.CompareString(dialog.returnVal, GetString(1500), false) == 0;
                            if (stopReview)
                            {
                                proceed = true;
                                break;
                            }
                        }
                    }
                }

                // The summary is refreshed whether the walk finished, stopped or aborted.
                Grid1.RefreshSummary();
                result = proceed;
            }

            return result;
        }
    }
}

/*
 * Switches the form between its scanning and idle layouts, and finds duplicate files among the
 * scanned entries. SetScanningState(true) hides the start controls and, when the first search
 * condition holds with opt2 checked, opens the SHA1 cache. SetScanningState(false) saves that
 * cache, sets up preview and filter controls, restores the results tab and shows a summary dialog.
 * FindDuplicates groups FileScanner.AppState.FilesDB by a composite key and hashes each group's
 * members. It then splits each group by hash, numbering every set of two or more and adding it to
 * DupesList. It shares vDupesCnt, vDupesSize, vStatus1, vStatus2 and DoCancel with the rest of the
 * form.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Media;
using System.Windows.Forms;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        private void SetScanningState(bool scanning)
        {
            if (AppSupport.StringTable.q6hvuxGDv1(420))
                return;
            // Each control is shown in exactly one of the two states, so the start button, drag
            // label and list appear only while idle, and the cancel button and status labels only
            // while scanning.
            CtlList1.Enabled = !scanning;
            btnStart.Visible = !scanning;
            lblDrag.Visible = !scanning;
            btnCancel.Visible = scanning;
            lblStatus1.Visible = scanning;
            lblStatus2.Visible = scanning;
            lblTime.Visible = scanning;
            bool useCache;
            if (Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1692), false) == 0)
            {

                useCache = CtlList1.opt2.Checked;
            }
            else
            {

                useCache = false;
            }

            // The cache is opened on entry and saved on exit under the same condition, so both
            // calls must see the same Searched value and opt2 state for a save to match an open.
            if (useCache)
            {

                if (scanning)
                {
                    FileScanner.AppState.SHA1Cache.Open(AppSupport.StringTable.CXtvlDkCPA(3596), false);
                }
                else
                {
                    FileScanner.AppState.SHA1Cache.Save();
                }
            }
            // With no result rows the method returns after the message, so the preview, filter and
            // tab steps below run only when something was found.
            if (!scanning & Grid1.dgv.RowCount == 0)
            {

                _ = Interaction.MsgBox(string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(193), ""), AppSupport.StringTable.CXtvlDkCPA(136)), MsgBoxStyle.Information, AppSupport.StringTable.CXtvlDkCPA(3600));
                return;
            }

            if (!scanning)
            {
                bool hidePreview;
                // In C#, & binds tighter than |, so preview is off for either of the first two
                // Searched values, or for the third one only when opt2 is checked.
                if (Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1692), false) == 0 | Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(2096), false) == 0 | Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1700), false) == 0 & CtlList1.opt2.Checked)
                {
                    mPreview.Checked = false;
                }
                else
                {
                    mPreview.Checked = true;
                }

                // Raises the menu item's Click so its handler runs with the Checked state just
                // set.
                mPreview.PerformClick();
                // The filter label and combo are hidden together for the two Searched values
                // tested here and shown for every other value.
                lblFilter.Visible = !(Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1704), false) == 0 | Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1712), false) == 0);
                cmbFilter.Visible = !(Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1704), false) == 0 | Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1712), false) == 0);
            }

            // One remaining page means the results page was removed by an earlier call, so the
            // page saved in rTab is added back and selected.
            if (!scanning & TabControl1.TabPages.Count == 1)
            {

                TabControl1.TabPages.Add(rTab);
                TabControl1.SelectedIndex = 1;
                string expectedKey;
                bool beep = mBeep.Checked;

                if (beep)
                {

                    SystemSounds.Beep.Play();
                }

                using (ResultsDialog dlg = new ResultsDialog())
                {
                    dlg.lblCount.Text = Conversions.ToString(vDupesCnt);
                    // Removes the duplicate count and the text that follows it from the result
                    // text. For example, with 5 duplicates, "5" plus that text is cut so the count
                    // is not shown twice.
                    dlg.lblResult.Text = lblResult1.Text.Replace(Conversions.ToString(vDupesCnt) + AppSupport.StringTable.CXtvlDkCPA(2424), "");

                    bool showTotals = Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(2096), false) == 0;

                    if (showTotals)
                    {

                        dlg.lblTotals.Text = string.Format(AppSupport.StringTable.CXtvlDkCPA(3592), vTotFiles, vDupesCnt, FileScanner.AppState.FormatFileSize(vDupesSize));
                    }
                    else
                    {

                        dlg.lblTotals.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(198), "") + AppSupport.StringTable.CXtvlDkCPA(1376) + FileScanner.AppState.FormatFileSize(vDupesSize);
                    }

                    dlg.lblTip.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(199), "");
                    dlg.lblFree.Text = FileScanner.AppState.Lang.GetValue(Conversions.ToString(200), "");
                    // The free-version note is shown only while ChkLicense is false, using the
                    // value left by the previous run of the check below.
                    dlg.lblFree.Visible = !FileScanner.AppState.ChkLicense;
                    dlg.btnBuyNow.Visible = false;
                    _ = dlg.ShowDialog(this);
                }

                FileScanner.AppState.License.h5cVdfFZPI(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.CXtvlDkCPA(2244), ""));
                FileScanner.AppState.License.Vu7VJ7ilZb(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.CXtvlDkCPA(2248), ""));
                FileScanner.AppState.License.TTfVZWnxXH(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.CXtvlDkCPA(2252), ""));

                // Four License values are joined with one separator string and passed through
                // MOfVpg0dtn to build the key to compare against.
                expectedKey = FileScanner.AppState.License.MOfVpg0dtn(FileScanner.AppState.License.ovXVkZnGiX() + AppSupport.StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.DhfVKmCBy8() + AppSupport.StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.nuQVecSTCG() + AppSupport.StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.PeJVnNtaFb());
                // The comparison is binary and case-sensitive, so ChkLicense is true only on an
                // exact match; the result takes effect on the next summary dialog.
                FileScanner.AppState.ChkLicense = Operators.CompareString(FileScanner.AppState.License.k9IVoMNTJc(), expectedKey, false) == 0;
            }
            else
            {

                if (TabControl1.TabPages.Count == 2)
                {

                    // Keeping the page object in rTab before removing it lets the idle branch add
                    // back the same page with its contents.
                    rTab = TabControl1.TabPages[1];
                    TabControl1.TabPages.RemoveAt(1);
                }
            }
        }
        private void FindDuplicates()
        {
            // Cnt numbers duplicate sets from 1 within this call and becomes each entry's Grp.
            int Cnt = default;
            bool First = default;
            if (AppSupport.StringTable.q6hvuxGDv1(424))
            {
                foreach (DupeModels.FileEntry entry in FileScanner.AppState.FilesDB)
                {
                    // The key always starts with the file size, so only files of equal size can
                    // ever be candidates. Folder, name and date are appended in lower case. For
                    // example, size 1024 with chk2 checked and name "A.txt" gives "1024a.txt".
                    entry.SortItem = entry.FileSize.ToString();
                    if (CtlList1.chk1.Checked)
                    {
                        entry.SortItem += FileScanner.AppState.GetParentFolder(entry.FileName).ToLower();
                    }
                    if (CtlList1.chk2.Checked)
                    {
                        entry.SortItem += FileScanner.AppState.GetFileNameFromPath(entry.FileName).ToLower();
                    }
                    if (CtlList1.chk4.Checked)
                    {
                        try
                        {
                            entry.SortItem += entry.DateTime.ToString(AppSupport.StringTable.CXtvlDkCPA(3604)).ToLower();
                        }
                        catch (Exception)
                        {
                            // If formatting the date with the format string throws, the default
                            // date text is used instead, so the key still gets a date part.
                            entry.SortItem += entry.DateTime.ToString().ToLower();
                        }
                    }
                }

                // Keys held by a single file are dropped because they cannot contain a duplicate.
                // The query is deferred and runs when the loop below enumerates it.
                var candidateGroups = FileScanner.AppState.FilesDB
                    .GroupBy(cj => cj.SortItem, (key, grp) => new { SortItem = key, Group = grp })
                    .Where(ix => ix.Group.Count() > 1);
                int scanned = 0;
                foreach (var candidateGroup in candidateGroups)
                {
                    if (DoCancel)
                    {
                        break;
                    }
                    foreach (DupeModels.FileEntry item in candidateGroup.Group)
                    {
                        // This break leaves only the current group; the check after this loop
                        // keeps its partly hashed files from being grouped.
                        if (DoCancel)
                        {
                            break;
                        }
                        // Hashes are computed only for this SearchFor value. Otherwise FileHASH
                        // keeps its existing value, and the grouping below relies on that value.
                        if (Operators.CompareString(FileScanner.AppState.SearchFor, AppSupport.StringTable.CXtvlDkCPA(1692), false) == 0)
                        {
                            if (CtlList1.opt1.Checked)
                            {
                                item.FileHASH = FileScanner.AppState.ComputeFileHmacSha1(item.Path + item.FileName);
                            }
                            else if (CtlList1.opt2.Checked)
                            {
                                // The cache lookup is keyed by full path plus size and date text,
                                // so a file changed since it was cached gets a new entry.
                                item.FileHASH = FileScanner.AppState.ResolveHashCache(item.Path + item.FileName, Conversions.ToString(item.FileSize), Conversions.ToString(item.DateTime));
                            }
                        }
                        // Only files in candidate groups are counted, so the percentage can finish
                        // below 100. The checked context throws on overflow.
                        scanned = checked(scanned + 1);
                        // Progress is scanned / vTotFiles * 100 in double. For example, 50 of 200
                        // gives 25, and a vTotFiles of 0 yields NaN or infinity rather than an
                        // exception.
                        vStatus1 = AppSupport.StringTable.CXtvlDkCPA(3608) + Conversions.ToString(scanned) + AppSupport.StringTable.CXtvlDkCPA(3612) + Conversions.ToString(vTotFiles) + AppSupport.StringTable.CXtvlDkCPA(3616) + string.Format(AppSupport.StringTable.CXtvlDkCPA(3620), (double)scanned / (double)vTotFiles * 100d);
                    }
                    if (DoCancel)
                    {
                        break;
                    }

                    // Sorting by FileName before grouping keeps each duplicate set in name order,
                    // because GroupBy preserves source order within a group. Hash groups of one
                    // entry are dropped.
                    var dupeGroups = (from jx in candidateGroup.Group
                                      orderby jx.FileName ascending
                                      group jx by jx.FileHASH into hx
                                      select new { FileHASH = hx.Key, Group = hx.AsEnumerable() })
                                     .Where(hx => hx.Group.Count() > 1);
                    foreach (var dupeGroup in dupeGroups)
                    {
                        Cnt = checked(Cnt + 1);
                        First = true;
                        foreach (DupeModels.FileEntry dupe in dupeGroup.Group)
                        {
                            dupe.Grp = Cnt;
                            FileScanner.AppState.DupesList.Add(dupe);
                            // The first entry in each set is treated as the original and is not
                            // counted. For example, three 100-byte copies add 2 to vDupesCnt and
                            // 200 to vDupesSize.
                            if (First)
                            {
                                First = false;
                            }
                            else
                            {
                                vDupesCnt = checked(vDupesCnt + 1);
                                vDupesSize = checked(vDupesSize + dupe.FileSize);
                            }

                            // The second status line is refreshed after every added entry, so it
                            // tracks the running totals.
                            vStatus2 = string.Format(AppSupport.StringTable.CXtvlDkCPA(3624), vTotFiles, vDupesCnt, FileScanner.AppState.FormatFileSize(vDupesSize));
                        }
                    }
                }
            }
        }
    }
}

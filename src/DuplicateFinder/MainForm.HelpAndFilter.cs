/*
 * Handles a group of main-form events: opening modal dialogs, re-filtering the duplicates grid,
 * importing a license file and acting on the selected grid row. ApplyFilter reads the trimmed text
 * of cmbFilter and rebinds Grid1.dgv to a new BindableCollection built from
 * FileScanner.AppState.DupesList, either whole or narrowed by one predicate. ImportLicenseFile
 * reads a chosen file and passes its text through AppState.License. It then splits the result into
 * fields and checks them before writing three settings, saving them and calling
 * ApplyRegisteredState. Three handlers first check AppSupport.StringTable.q6hvuxGDv1 with their
 * own number, and ImportLicenseFile and ActOnSelectedRow catch every exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        private void OpenLocationDialog(object sender, EventArgs e)
        {
            using (DuplicateFinder.LocationDialog dialog = new DuplicateFinder.LocationDialog())
            {
                // The dialog receives whatever object mSelLocation carries in its Tag. ShowDialog
                // blocks until the dialog closes, and the using block then disposes it.
                dialog.Tag = mSelLocation.Tag;
                dialog.ShowDialog(this);
            }
        }

        private void ApplyFilter(object sender, EventArgs e)
        {
            // The handler does nothing at all unless StringTable.q6hvuxGDv1(504) returns false.
            if (!AppSupport.StringTable.q6hvuxGDv1(504))
            {
                // When AppState.Searched equals either of these two table strings, the grid is
                // left untouched; filtering happens only for any other Searched value.
                if (FileScanner.AppState.Searched == AppSupport.StringTable.CXtvlDkCPA(1704))
                {
                }
                else if (FileScanner.AppState.Searched == AppSupport.StringTable.CXtvlDkCPA(1712))
                {
                }
                else
                {
                    // Strings.Trim removes surrounding spaces so typed text can still match the
                    // table strings, and it returns an empty string rather than failing when Text
                    // is Nothing.
                    string filter = Strings.Trim(cmbFilter.Text);
                    // The C# == comparison is ordinal and case-sensitive; text that matches no
                    // branch leaves the current DataSource bound as it was.
                    if (filter == AppSupport.StringTable.CXtvlDkCPA(2736))
                    {
                        // Each branch assigns a fresh BindableCollection, so the grid is rebound
                        // rather than updated in place.
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(FileScanner.AppState.DupesList);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2740))
                    {
                        // ToList takes a snapshot of the matching entries, so entries added to or
                        // removed from DupesList later reach the grid only when the filter is
                        // applied again.
                        List<DupeModels.FileEntry> marked = FileScanner.AppState.DupesList.Where(DelegateCache.Instance.IsMarked).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(marked);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2744))
                    {
                        List<DupeModels.FileEntry> unmarked = FileScanner.AppState.DupesList.Where(DelegateCache.Instance.IsUnmarked).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(unmarked);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2748))
                    {
                        // The five predicate branches differ only in which IsFilteredFile method
                        // narrows the list.
                        List<DupeModels.FileEntry> filtered = FileScanner.AppState.DupesList.Where(IsFilteredFileA).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(filtered);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(1716))
                    {
                        List<DupeModels.FileEntry> filtered = FileScanner.AppState.DupesList.Where(IsFilteredFileB).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(filtered);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2752))
                    {
                        List<DupeModels.FileEntry> filtered = FileScanner.AppState.DupesList.Where(IsFilteredFileC).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(filtered);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2756))
                    {
                        List<DupeModels.FileEntry> filtered = FileScanner.AppState.DupesList.Where(IsFilteredFileD).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(filtered);
                    }
                    else if (filter == AppSupport.StringTable.CXtvlDkCPA(2760))
                    {
                        List<DupeModels.FileEntry> filtered = FileScanner.AppState.DupesList.Where(IsFilteredFileE).ToList();
                        Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(filtered);
                    }
                }
            }
        }

        /// <summary>
        /// The loop stops at the first pattern that matches. An empty patterns string splits into
        /// one empty pattern, which Like matches only against an empty file name.
        /// </summary>
        private bool MatchesFilterPatterns(string fileName, string patterns)
        {
            bool matched = false;
            string[] patternList = Strings.Split(patterns, AppSupport.StringTable.CXtvlDkCPA(3768), -1, (Constants.vbBinaryCompare));
            int index = 0;
            while (index < patternList.Length)
            {
                string pattern = patternList[index];
                // Only the file name is lower-cased, and the compare is binary. For example,
                // Photo.JPG becomes photo.jpg, which *.jpg matches but *.JPG does not.
                bool isMatch = Operators.LikeString(fileName.ToLower(), pattern, (Constants.vbBinaryCompare));
                if (isMatch)
                {
                    matched = true;
                    break;
                }

                index = (checked(index + 1));
            }

            return matched;
        }

        private void ShowInfoDialog(object sender, EventArgs e)
        {
            using (LicenseActivation.ActivationForm dialog = new LicenseActivation.ActivationForm())
            {
                dialog.ShowDialog(this);
            }
        }

        private void ImportLicenseFile(object sender, EventArgs e)
        {
            // The import runs only when StringTable.q6hvuxGDv1(508) returns true.
            if (AppSupport.StringTable.q6hvuxGDv1(508))
            {
                try
                {
                    string fileName;
                    using (OpenFileDialog dialog = new OpenFileDialog())
                    {
                        dialog.Filter = AppSupport.StringTable.CXtvlDkCPA(3772);
                        bool accepted = dialog.ShowDialog(this) == DialogResult.OK;
                        if (accepted)
                        {
                            fileName = dialog.FileName;
                        }
                        else
                        {
                            // Cancelling returns inside the using block, so the dialog is still
                            // disposed and no file is read or setting changed.
                            return;
                        }
                    }

                    string content;
                    using (System.IO.StreamReader reader = new System.IO.StreamReader(fileName))
                    {
                        // The whole file text goes through License.IgGV2UjMil, and only its result
                        // is parsed. The reader is closed before parsing starts.
                        content = FileScanner.AppState.License.IgGV2UjMil(reader.ReadToEnd());
                    }

                    // Indices 0, 1 and 3 are read below, so the split must yield at least four
                    // fields. A shorter result throws, and the catch turns that into the same
                    // message box as a mismatch.
                    string[] fields = Strings.Split(content, AppSupport.StringTable.CXtvlDkCPA(156), -1, (Constants.vbBinaryCompare));
                    // Field 0 is compared with ovXVkZnGiX() and field 1 with nuQVecSTCG(). The
                    // non-short-circuit | evaluates both calls, and either difference shows the
                    // error box and stops.
                    bool mismatch = (fields[0] != FileScanner.AppState.License.ovXVkZnGiX()) | (FileScanner.AppState.License.nuQVecSTCG() != fields[1]);
                    if (mismatch)
                    {
                        Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(3776), Constants.vbCritical, AppSupport.StringTable.CXtvlDkCPA(712));
                        return;
                    }

                    // Conversion.Val parses the leading number of each string and gives 0 when
                    // there is none, for example 15 for "15abc" and 0 for "abc". The import stops
                    // at the ExpiryDialog when the table value is the larger one.
                    bool expired = Conversion.Val(AppSupport.StringTable.CXtvlDkCPA(372)) > Conversion.Val(fields[3]);
                    if (expired)
                    {
                        using (Dialogs.ExpiryDialog expiryDialog = new Dialogs.ExpiryDialog())
                        {
                            // The dialog gets the raw text of field 3, not its parsed number.
                            expiryDialog.ExpDate = fields[3];
                            expiryDialog.ShowDialog(this);
                        }

                        return;
                    }

                    bool valid = (fields[0] == FileScanner.AppState.License.ovXVkZnGiX()) | (FileScanner.AppState.License.nuQVecSTCG() == fields[1]);
                    if (valid)
                    {
                            // Three values from the license object are stored under three table
                            // keys. Save persists them before ChkLicense is set and the UI is
                            // updated.
                            FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2244), FileScanner.AppState.License.Q78V5OnXXB());
                            FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2248), FileScanner.AppState.License.pGyVXlKoQE());
                            FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.CXtvlDkCPA(2252), FileScanner.AppState.License.ExYVQLOoqG());
                            FileScanner.AppState.xSettings.Save();
                            FileScanner.AppState.ChkLicense = true;

                            ApplyRegisteredState();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in reading, decoding, indexing or saving shows the same error
                    // box as a field mismatch. SetProjectError and ClearProjectError keep the VB
                    // Err object in step.
                    ProjectData.SetProjectError(ex);
                    Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(3776), Constants.vbCritical, AppSupport.StringTable.CXtvlDkCPA(712));
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void ApplyRegisteredState()
        {
            // The activation menu items, the register button and their separator are hidden.
            // Nothing in these handlers makes them visible again.
            lblTitle.Text = AppSupport.StringTable.CXtvlDkCPA(2496);
            mActivate.Visible = false;
            mLicenseFile.Visible = false;
            btnRegister.Visible = false;
            mSepActivate.Visible = false;
            Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(2500), (Constants.vbInformation), "");
        }

        private void ConfirmAction(object sender, EventArgs e)
        {
            // vbDefaultButton2 makes No the default, so pressing Enter declines. Only Yes leads to
            // the follow-up message, and neither answer does anything else.
            bool confirmed = (Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(3780), (Constants.vbYesNo | Constants.vbQuestion | Constants.vbDefaultButton2), AppSupport.StringTable.CXtvlDkCPA(740)) == MsgBoxResult.Yes);
            if (confirmed)
            {
                Interaction.MsgBox(AppSupport.StringTable.CXtvlDkCPA(3784), Constants.vbOKOnly);
            }
        }

        private void OpenWebsite(object sender, EventArgs e)
        {
            // Process.Start hands the table string to the shell, which opens it with whatever
            // handler is associated with it.
            Process.Start(AppSupport.StringTable.CXtvlDkCPA(3788));
        }

        private void ShowAboutBox(object sender, EventArgs e)
        {
            using (Dialogs.About.SettingsDialog dialog = new Dialogs.About.SettingsDialog())
            {
                dialog.ShowDialog(this);
            }
        }

        private void ActOnSelectedRow(object sender, EventArgs e)
        {
            // The row action runs only when StringTable.q6hvuxGDv1(512) returns true.
            if (AppSupport.StringTable.q6hvuxGDv1(512))
            {
                try
                {
                    // Both cells come from the first selected row, looked up by column names from
                    // the table. With no row selected the indexer throws, and the catch below
                    // ignores it.
                    string folder = Conversions.ToString(Grid1.dgv.SelectedRows[0].Cells[AppSupport.StringTable.CXtvlDkCPA(668)].Value);
                    string name = Conversions.ToString(Grid1.dgv.SelectedRows[0].Cells[AppSupport.StringTable.CXtvlDkCPA(664)].Value);
                    // The action is found by reading a property of the sender through late
                    // binding, with the property name taken from the table, so one handler serves
                    // several menu items.
                    object action = NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[] { }, null, null, null);
                    // Passing false as TextCompare makes each comparison binary, so the sender's
                    // value must match the table string exactly, including case.
                    bool isAction = Operators.ConditionalCompareObjectEqual(action, AppSupport.StringTable.CXtvlDkCPA(3476), false);
                    if (isAction)
                    {
                        // Folder and name are joined without adding a separator, so the folder
                        // cell has to end with one already.
                        Process.Start(folder + name);
                    }
                    else
                    {
                        isAction = Operators.ConditionalCompareObjectEqual(action, AppSupport.StringTable.CXtvlDkCPA(3488), false);
                        if (isAction)
                        {
                            // The full path is wrapped between two table strings to form a command
                            // line, which runs in a window that gets normal focus.
                            Interaction.Shell(AppSupport.StringTable.CXtvlDkCPA(3792) + folder + name + AppSupport.StringTable.CXtvlDkCPA(2000), Constants.vbNormalFocus);
                        }
                        else
                        {
                            isAction = Operators.ConditionalCompareObjectEqual(action, AppSupport.StringTable.CXtvlDkCPA(3500), false);
                            if (isAction)
                            {
                                Clipboard.SetText(folder + name);
                            }
                            else
                            {
                                isAction = Operators.ConditionalCompareObjectEqual(action, AppSupport.StringTable.CXtvlDkCPA(3512), false);
                                if (isAction)
                                {
                                    Clipboard.SetText(folder);
                                }
                                else
                                {
                                    isAction = Operators.ConditionalCompareObjectEqual(action, AppSupport.StringTable.CXtvlDkCPA(3524), false);
                                    if (isAction)
                                    {
                                        // The properties view receives the same joined path as the
                                        // open action.
                                        Shell.FileProperties.Show(folder + name);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors are discarded without any message, so a failed row action leaves no
                    // visible trace.
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
        }

        private void ShowLanguageEditor(object sender, EventArgs e)
        {
            using (Dialogs.LanguageEditor.AboutBox dialog = new Dialogs.LanguageEditor.AboutBox())
            {
                dialog.ShowDialog(this);
            }
        }
    }
}

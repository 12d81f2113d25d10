/*
 * Exports the visible columns of the result grid to a file in one of three text formats,
 * translates the main form's captions from a language file, and starts an update check. Export
 * runs only when a string-table flag is false and the license check passes. The format value is
 * read from the clicked sender and decides both the save-dialog filter and the writing branch.
 * ApplyLanguage fills the shared AppState.Lang from a file, reads every caption by numeric key and
 * also resets the search-type options from AppState.SearchFor. The update check starts an
 * asynchronous download and does not wait for its result.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using AppSupport;
using FileScanner;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        /// <summary>
        /// Shared click handler for the export menu items; each item tells the handler which format
        /// to write through a member read from it late-bound.
        /// </summary>
        private void OnExportClick(object sender, EventArgs e)
        {
            // When this string-table flag is true, the click does nothing at all: no license
            // prompt and no dialog.
            if (StringTable.q6hvuxGDv1(524))
            {
            }
            else if (!AppState.ChkLicense)
            {
                // With no valid license, the license dialog is shown modally to this form instead
                // of exporting, and nothing is written.
                using (LicenseDialog f = new LicenseDialog())
                    f.ShowDialog(this);
            }
            else
            {
                using (SaveFileDialog MyFileDialog1 = new SaveFileDialog())
                {
                    // The format is read by member name from the sender through late binding, so
                    // any sender without that member makes LateGet throw before the dialog opens.
                    object format = NewLateBinding.LateGet(sender, null, StringTable.CXtvlDkCPA(1912), new object[0], null, null, null);
                    // The comparisons are binary (TextCompare false), so the format value must
                    // match one of the three string-table values exactly, case included; with no
                    // match the dialog keeps its default filter.
                    if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3536), false))
                    {
                        MyFileDialog1.Filter = StringTable.CXtvlDkCPA(3800);
                    }
                    else if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3544), false))
                    {
                        MyFileDialog1.Filter = StringTable.CXtvlDkCPA(3804);
                    }
                    else if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3552), false))
                    {
                        MyFileDialog1.Filter = StringTable.CXtvlDkCPA(3808);
                    }

                    // Only OK continues; Cancel leaves the disk untouched.
                    if (MyFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // The writer creates or overwrites the chosen file; disposing it at the
                        // end of this block flushes and closes the file before the message box
                        // appears. There is no exception handling here, so a failure to open or
                        // write propagates out of the handler.
                        using (StreamWriter bw = new StreamWriter(MyFileDialog1.FileName))
                        {
                            // The format is read from the sender again and checked against the
                            // same three values, so the branch taken matches the filter chosen
                            // above.
                            format = NewLateBinding.LateGet(sender, null, StringTable.CXtvlDkCPA(1912), new object[0], null, null, null);
                            if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3536), false))
                            {
                                MyFileDialog1.Filter = StringTable.CXtvlDkCPA(3800);

                                string txt = string.Empty;
                                int j;
                                // Every export loop starts at column index 1, so column 0 is never
                                // written. Example: with 5 columns loopTo is 4 and j runs 1 to 4.
                                int loopTo = Grid1.dgv.ColumnCount - 1;
                                for (j = 1; j <= loopTo; j++)
                                {
                                    // The header and data loops use the same visibility test, so
                                    // each data line has the same number of fields as the header
                                    // line.
                                    if (Grid1.dgv.Columns[j].Visible == true)
                                        txt = txt + string.Format(StringTable.CXtvlDkCPA(3812), Grid1.dgv.Columns[j].HeaderText);
                                }

                                // Any trailing commas and NUL characters are trimmed from the
                                // assembled line before it is written.
                                bw.WriteLine(txt.TrimEnd(',', '\0'));
                                int i;
                                int loopTo1 = Grid1.dgv.RowCount - 1;
                                // With zero rows loopTo1 is -1, the loop body never runs, and the
                                // file holds only the header line.
                                for (i = 0; i <= loopTo1; i++)
                                {
                                    txt = string.Empty;
                                    int loopTo2 = Grid1.dgv.ColumnCount - 1;
                                    for (j = 1; j <= loopTo2; j++)
                                    {
                                        if (Grid1.dgv.Columns[j].Visible == true)
                                            txt = txt + string.Format(StringTable.CXtvlDkCPA(3812), RuntimeHelpers.GetObjectValue(Grid1.dgv[j, i].Value));
                                    }

                                    bw.WriteLine(txt.TrimEnd(',', '\0'));
                                }
                            }
                            else if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3544), false))
                            {
                                MyFileDialog1.Filter = StringTable.CXtvlDkCPA(3804);
                                bw.WriteLine(StringTable.CXtvlDkCPA(3816));
                                bw.WriteLine(StringTable.CXtvlDkCPA(3820));
                                // gv is a local alias for the grid; the XML branch reads cells
                                // through it as gv[column, row].
                                DataGridView gv = Grid1.dgv;
                                int row;
                                int lastRow = gv.Rows.Count - 1;
                                for (row = 0; row <= lastRow; row++)
                                {
                                    // Each grid row is wrapped in its own pair of string-table
                                    // lines, this one before the cells and the one after the
                                    // column loop.
                                    bw.WriteLine(StringTable.CXtvlDkCPA(3824));
                                    int column;
                                    int lastColumn = gv.ColumnCount - 1;
                                    for (column = 1; column <= lastColumn; column++)
                                    {
                                        // The header text, with one string-table substring
                                        // removed, is used as both the opening and closing tag
                                        // around the cell value, which is escaped for XML. Both
                                        // uses must apply the same removal so the tags match.
                                        if (gv.Columns[column].Visible == true)
                                            bw.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(StringTable.CXtvlDkCPA(3828) + gv.Columns[column].HeaderText.Replace(StringTable.CXtvlDkCPA(1376), "") + StringTable.CXtvlDkCPA(3832), System.Security.SecurityElement.Escape(Conversions.ToString(gv[column, row].Value))), StringTable.CXtvlDkCPA(3836)), gv.Columns[column].HeaderText.Replace(StringTable.CXtvlDkCPA(1376), "")), StringTable.CXtvlDkCPA(3832)));
                                    }

                                    // Closes the element opened for this row before the next row
                                    // begins.
                                    bw.WriteLine(StringTable.CXtvlDkCPA(3840));
                                }

                                gv = null;
                                // Written once after all rows; together with the two lines written
                                // before the row loop it frames the whole document.
                                bw.WriteLine(StringTable.CXtvlDkCPA(3844));
                            }
                            else if (Operators.ConditionalCompareObjectEqual(format, StringTable.CXtvlDkCPA(3552), false))
                            {
                                // Three fixed lines open the document; the third string is written
                                // again before every data row, and the string written after the
                                // header cells closes the header and each data row.
                                bw.WriteLine(StringTable.CXtvlDkCPA(3848));
                                bw.WriteLine(StringTable.CXtvlDkCPA(3852));
                                bw.WriteLine(StringTable.CXtvlDkCPA(3856));
                                int j;
                                int loopTo4 = Grid1.dgv.ColumnCount - 1;
                                // Header cells use the same column rules as the other formats:
                                // index 1 upward and visible columns only.
                                for (j = 1; j <= loopTo4; j++)
                                {
                                    if (Grid1.dgv.Columns[j].Visible == true)
                                        bw.WriteLine(StringTable.CXtvlDkCPA(3860) + Grid1.dgv.Columns[j].HeaderText + StringTable.CXtvlDkCPA(3864));
                                }

                                // This string closes the header row and, below, each data row.
                                bw.WriteLine(StringTable.CXtvlDkCPA(3868));
                                int i;
                                int loopTo5 = Grid1.dgv.RowCount - 1;
                                for (i = 0; i <= loopTo5; i++)
                                {
                                    bw.WriteLine(StringTable.CXtvlDkCPA(3856));
                                    int loopTo6 = Grid1.dgv.ColumnCount - 1;
                                    for (j = 1; j <= loopTo6; j++)
                                    {
                                        if (Grid1.dgv.Columns[j].Visible == true)
                                        {
                                            // The row's style is chosen by the value in the column
                                            // named by this string-table entry, taken modulo 2
                                            // with VB late-bound operators. Example: a value of 4
                                            // gives 0 and picks the first prefix pair, 7 gives 1
                                            // and picks the second.
                                            if (Operators.ConditionalCompareObjectEqual(Operators.ModObject(Grid1.dgv[StringTable.CXtvlDkCPA(1492), i].Value, 2), 0, false))
                                            {
                                                // A binary, case-sensitive header comparison picks
                                                // out one column whose cell value is written twice
                                                // inside the markup; other columns write it once.
                                                if (Operators.CompareString(Grid1.dgv.Columns[j].HeaderText, StringTable.CXtvlDkCPA(2060), false) == 0)
                                                {
                                                    // The same cell value is placed twice, separated by
                                                    // another string-table piece; the other row parity
                                                    // below uses the same layout with a different
                                                    // prefix.
                                                    bw.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(StringTable.CXtvlDkCPA(3872), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3876)), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3880)));
                                                }
                                                else
                                                {
                                                    bw.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(StringTable.CXtvlDkCPA(3884), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3880)));
                                                }
                                            }
                                            else if (Operators.CompareString(Grid1.dgv.Columns[j].HeaderText, StringTable.CXtvlDkCPA(2060), false) == 0)
                                            {
                                                bw.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(Operators.ConcatenateObject(StringTable.CXtvlDkCPA(3888), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3876)), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3880)));
                                            }
                                            else
                                            {
                                                bw.WriteLine(Operators.ConcatenateObject(Operators.ConcatenateObject(StringTable.CXtvlDkCPA(3892), Grid1.dgv[j, i].Value), StringTable.CXtvlDkCPA(3880)));
                                            }
                                        }
                                    }

                                    bw.WriteLine(StringTable.CXtvlDkCPA(3868));
                                }

                                // Closes the document after the last row.
                                bw.WriteLine(StringTable.CXtvlDkCPA(3896));
                            }
                        }

                        // Shown after the writer is closed, and also shown when the format matched
                        // none of the branches, in which case the file was created but left empty.
                        Interaction.MsgBox(StringTable.CXtvlDkCPA(3900), MsgBoxStyle.Information, "");
                    }
                }
            }
        }

        /// <summary>
        /// Relabels the form's menus, buttons, tabs and the path list from a language file, then
        /// reselects the search-type option held in AppState.SearchFor.
        /// </summary>
        public void ApplyLanguage(string languageName)
        {
            // The whole body depends on this string-table flag; when it is false no file is loaded
            // and no text changes.
            if (StringTable.q6hvuxGDv1(528))
            {
                // The file name is the given language name with a string-table suffix appended;
                // loading happens into the shared AppState.Lang object, so later lookups elsewhere
                // see the same language.
                AppState.Lang.LoadLanguageFile(languageName + StringTable.CXtvlDkCPA(520));
                Language Lang = AppState.Lang;

                // Key 0 is used as a probe: when it yields an empty string the method returns
                // before any caption changes, so the form keeps its previous texts.
                if (Operators.CompareString(Lang.GetValue(Conversions.ToString(0), ""), "", false) == 0)
                    return;
                // Keys are numbers turned into strings, e.g. 0 becomes "0"; any key missing from
                // the file gives an empty string and the control's text becomes empty.
                mFile.Text = Lang.GetValue(Conversions.ToString(0), "");
                mAction.Text = Lang.GetValue(Conversions.ToString(1), "");
                mSettings.Text = Lang.GetValue(Conversions.ToString(2), "");
                mHelp.Text = Lang.GetValue(Conversions.ToString(3), "");
                btnStart.Text = Lang.GetValue(Conversions.ToString(4), "");
                btnCancel.Text = Lang.GetValue(Conversions.ToString(5), "");
                // AppState.Lang is the same object held in Lang, so these three lookups read the
                // same loaded file.
                CtlList1.lblSearchFor.Text = AppState.Lang.GetValue(Conversions.ToString(190), "");
                CtlList1.lblSearchMethod.Text = AppState.Lang.GetValue(Conversions.ToString(191), "");
                CtlList1.lblSearchFilter.Text = AppState.Lang.GetValue(Conversions.ToString(192), "");
                CtlList1.sFiles.Text = Lang.GetValue(Conversions.ToString(6), "");
                CtlList1.sFolders.Text = Lang.GetValue(Conversions.ToString(7), "");
                CtlList1.sMusic.Text = Lang.GetValue(Conversions.ToString(8), "");
                CtlList1.sDropbox.Text = Lang.GetValue(Conversions.ToString(9), "");
                CtlList1.sGoogle.Text = Lang.GetValue(Conversions.ToString(10), "");
                // All five options are cleared first so that at most one is checked once the
                // comparison below runs.
                CtlList1.sFiles.Checked = false;
                CtlList1.sFolders.Checked = false;
                CtlList1.sMusic.Checked = false;
                CtlList1.sDropbox.Checked = false;
                CtlList1.sGoogle.Checked = false;
                // Comparisons are binary and case-sensitive; when SearchFor matches none of the
                // five values every option stays unchecked.
                string searchFor = AppState.SearchFor;
                if (Operators.CompareString(searchFor, StringTable.CXtvlDkCPA(1692), false) == 0)
                {
                    CtlList1.sFiles.Checked = true;
                }
                else if (Operators.CompareString(searchFor, StringTable.CXtvlDkCPA(1700), false) == 0)
                {
                    CtlList1.sFolders.Checked = true;
                }
                else if (Operators.CompareString(searchFor, StringTable.CXtvlDkCPA(1712), false) == 0)
                {
                    CtlList1.sMusic.Checked = true;
                }
                else if (Operators.CompareString(searchFor, StringTable.CXtvlDkCPA(1096), false) == 0)
                {
                    CtlList1.sDropbox.Checked = true;
                }
                else if (Operators.CompareString(searchFor, StringTable.CXtvlDkCPA(1092), false) == 0)
                {
                    CtlList1.sGoogle.Checked = true;
                }

                TabPage1.Text = Lang.GetValue(Conversions.ToString(26), "");
                TabPage2.Text = Lang.GetValue(Conversions.ToString(174), "");
                CtlList1.grpPaths.Text = Lang.GetValue(Conversions.ToString(27), "");
                // The path list needs at least five columns, since indexes 0 to 4 are set here.
                CtlList1.lstPaths.Columns[0].Text = Lang.GetValue(Conversions.ToString(28), "");
                CtlList1.lstPaths.Columns[1].Text = Lang.GetValue(Conversions.ToString(29), "");
                CtlList1.lstPaths.Columns[2].Text = Lang.GetValue(Conversions.ToString(30), "");
                CtlList1.lstPaths.Columns[3].Text = Lang.GetValue(Conversions.ToString(31), "");
                CtlList1.lstPaths.Columns[4].Text = Lang.GetValue(Conversions.ToString(32), "");
                CtlList1.btn_lAddPath.Text = Lang.GetValue(Conversions.ToString(33), "");
                CtlList1.btn_lRemove.Text = Lang.GetValue(Conversions.ToString(34), "");
                CtlList1.btn_ClearAll.Text = Lang.GetValue(Conversions.ToString(35), "");
                CtlList1.btn_lPaste.Text = Lang.GetValue(Conversions.ToString(36), "");
                mTools.Text = Lang.GetValue(Conversions.ToString(205), "");
                mHash.Text = Lang.GetValue(Conversions.ToString(206), "");
                mFindEmpty.Text = Lang.GetValue(Conversions.ToString(207), "");
                mAutoMark.Text = Lang.GetValue(Conversions.ToString(38), "");
                mClearMark.Text = Lang.GetValue(Conversions.ToString(39), "");
                mDelete.Text = Lang.GetValue(Conversions.ToString(40), "");
                mMove.Text = Lang.GetValue(Conversions.ToString(41), "");
                mCopy.Text = Lang.GetValue(Conversions.ToString(42), "");
                mExport.Text = Lang.GetValue(Conversions.ToString(43), "");
                lblFilter.Text = Lang.GetValue(Conversions.ToString(175), "");
                btnRegister.Text = Lang.GetValue(Conversions.ToString(173), "");
                Preview1.lblPreview.Text = Lang.GetValue(Conversions.ToString(49), "");
                Preview1.lblNoPreview.Text = Lang.GetValue(Conversions.ToString(183), "");
                mnuSave.Text = Lang.GetValue(Conversions.ToString(50), "");
                mnuLoad.Text = Lang.GetValue(Conversions.ToString(51), "");
                mnuExport.Text = Lang.GetValue(Conversions.ToString(52), "");
                mnuClose.Text = Lang.GetValue(Conversions.ToString(53), "");
                mMark.Text = Lang.GetValue(Conversions.ToString(54), "");
                mUnMark.Text = Lang.GetValue(Conversions.ToString(55), "");
                mCopyFiles.Text = Lang.GetValue(Conversions.ToString(56), "");
                mMoveFiles.Text = Lang.GetValue(Conversions.ToString(57), "");
                mRename.Text = Lang.GetValue(Conversions.ToString(58), "");
                mDeleteFiles.Text = Lang.GetValue(Conversions.ToString(59), "");
                mDeleteEntries.Text = Lang.GetValue(Conversions.ToString(60), "");
                mProtect.Text = Lang.GetValue(Conversions.ToString(61), "");
                mUnprotect.Text = Lang.GetValue(Conversions.ToString(62), "");
                mOpenFile.Text = Lang.GetValue(Conversions.ToString(63), "");
                mOpenFolder.Text = Lang.GetValue(Conversions.ToString(64), "");
                mCopyFilePath.Text = Lang.GetValue(Conversions.ToString(65), "");
                mCopyFolderPath.Text = Lang.GetValue(Conversions.ToString(66), "");
                mFileProperties.Text = Lang.GetValue(Conversions.ToString(67), "");
                mMarkSel.Text = Lang.GetValue(Conversions.ToString(80), "");
                mUnMarkSel.Text = Lang.GetValue(Conversions.ToString(81), "");
                mClearMark.Text = Lang.GetValue(Conversions.ToString(82), "");
                mInvert.Text = Lang.GetValue(Conversions.ToString(83), "");
                mMarkAllDupes.Text = Lang.GetValue(Conversions.ToString(84), "");
                mSelByDate.Text = Lang.GetValue(Conversions.ToString(85), "");
                mSelBySize.Text = Lang.GetValue(Conversions.ToString(86), "");
                mSelByFileName.Text = Lang.GetValue(Conversions.ToString(87), "");
                mSelByLocation.Text = Lang.GetValue(Conversions.ToString(88), "");
                mSelByMusic.Text = Lang.GetValue(Conversions.ToString(90), "");
                mExportCSV.Text = Lang.GetValue(Conversions.ToString(101), "");
                mExportXML.Text = Lang.GetValue(Conversions.ToString(102), "");
                mExportHTML.Text = Lang.GetValue(Conversions.ToString(103), "");
                mLanguage.Text = Lang.GetValue(Conversions.ToString(104), "");
                mTextSize.Text = Lang.GetValue(Conversions.ToString(105), "");
                mFileSizeFormat.Text = Lang.GetValue(Conversions.ToString(106), "");
                mPreview.Text = Lang.GetValue(Conversions.ToString(107), "");
                mBeep.Text = Lang.GetValue(Conversions.ToString(108), "");
                mScanHidden.Text = Lang.GetValue(Conversions.ToString(109), "");
                mScanSysFiles.Text = Lang.GetValue(Conversions.ToString(110), "");
                mAlwaysTop.Text = Lang.GetValue(Conversions.ToString(111), "");
                mActivate.Text = Lang.GetValue(Conversions.ToString(112), "");
                mLicenseFile.Text = Lang.GetValue(Conversions.ToString(113), "");
                mOnlineHelp.Text = Lang.GetValue(Conversions.ToString(114), "");
                mCheckUpdate.Text = Lang.GetValue(Conversions.ToString(115), "");
                mAbout.Text = Lang.GetValue(Conversions.ToString(116), "");
                // Only clears the local reference; AppState.Lang keeps the loaded language.
                Lang = null;
            }
        }

        /// <summary>
        /// Starts an update check in the background; nothing is shown to the user from this
        /// handler.
        /// </summary>
        private void OnCheckUpdateClick(object sender, System.EventArgs e)
        {
            try
            {
                // The query URI concatenates a string-table base, a value from the license object,
                // a second string-table piece and the application version; a malformed result
                // throws here and is caught below.
                var uri = new Uri(StringTable.CXtvlDkCPA(3904) + AppState.License.ovXVkZnGiX() + StringTable.CXtvlDkCPA(3908) + AppState.AppVersion);
                // The download runs asynchronously, so this returns at once; the string passed as
                // the second argument is the token the completion event receives with the result.
                UpdateInfo.DownloadStringAsync(uri, StringTable.CXtvlDkCPA(3912));
            }
            catch (Exception ex)
            {
                // Any exception is recorded and immediately cleared, so a failed check is silent
                // and the form carries on.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }
    }
}

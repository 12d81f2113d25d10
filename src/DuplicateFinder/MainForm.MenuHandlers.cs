/*
 * Saves and loads duplicate-scan results and handles the main form's menu and context-menu
 * commands: display options, size units, toggles and settings. SaveResults and LoadResultsFile use
 * the same file layout. The shared FileScanner.AppState.DupesList gets one extra summary entry, is
 * binary-serialized to a temp file, and is then gzip-compressed into the chosen file. Loading
 * reverses these steps, reads the summary entry back into the labels and removes it before binding
 * the list to the grid. ResultsFileBinder limits which types deserialization may create. The other
 * handlers mostly uncheck sibling menu items and read the clicked item's properties through late
 * binding.
 */
namespace DuplicateFinder
{
    
    public partial class MainForm : Forms.FormBase
    {
        
        /// <summary>
        /// Runs only when StringTable.q6hvuxGDv1(452) returns true. The dialog is disposed in the
        /// outer finally whether or not the user saves.
        /// </summary>
        private void SaveResults(object sender, global::System.EventArgs e)
        {
            
            if (AppSupport.StringTable.q6hvuxGDv1(452))
            {
                
                var dialog= new global::System.Windows.Forms.SaveFileDialog();
                try
                {
                    // Uses the same filter entry, 3680, as OpenResultsClick, so saved files show
                    // up in the open dialog.
                    dialog.Filter =  AppSupport.StringTable.CXtvlDkCPA(3680);
                    if ((dialog.ShowDialog(this) != global::System.Windows.Forms.DialogResult.Cancel))
                    {
                        // The form stays disabled during the write; the finally below enables it
                        // again even when a step throws.
                        this.Enabled =  false;
                        // The serialized list goes to a temp file first and is compressed into the
                        // target only after serialization has finished.
                        var tempPath =global::System.IO.Path.GetTempFileName();
                        
                        // dupes is the same list object as DupesList, so the Add below appends the
                        // summary to the list that gets serialized.
                        var dupes= FileScanner.AppState.DupesList;
                        // The summary entry carries no file. Its FileName packs the searched text
                        // and both result labels, joined by entry 156. LoadResultsFile splits on
                        // that same entry and reads the three parts back by position.
                        var summary= new DupeModels.FileEntry();
                        summary.FileName =  FileScanner.AppState.Searched + AppSupport.StringTable.CXtvlDkCPA(156)
                            + lblResult1.Text + AppSupport.StringTable.CXtvlDkCPA(156) + lblResult2.Text;
                        dupes.Add(summary);
                        try
                        {
                            using (var tempStream= new global::System.IO.FileStream(tempPath, global::System.IO.FileMode.Create))
                            {
                                var fstream= new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                                // The summary is the last element written, which is where
                                // LoadResultsFile looks for it.
                                fstream.Serialize(tempStream, FileScanner.AppState.DupesList);
                            }
                            // An existing target is removed only once the list is serialized;
                            // File.Create below would also truncate it.
                            if (global::System.IO.File.Exists(dialog.FileName))
                            {
                                global::System.IO.File.Delete(dialog.FileName);
                            }
                            
                            // The temp file's bytes are copied through a GZipStream into the
                            // target. Disposing the gzip stream before the target stream flushes
                            // the compressed data.
                            using (var source= new global::System.IO.FileStream(tempPath, global::System.IO.FileMode.Open))
                            {
                                using (var target= global::System.IO.File.Create(dialog.FileName))
                                {
                                    using (var gzip= new global::System.IO.Compression.GZipStream(target, global::System.IO.Compression.CompressionMode.Compress))
                                    {
                                        source.CopyTo(gzip);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The summary entry is taken off again whether or not the write
                            // succeeded; otherwise it would stay in the live DupesList and show up
                            // as a result row.
                            FileScanner.AppState.DupesList.RemoveAt(FileScanner.AppState.DupesList.Count - 1);
                            // If serialization throws, the exception still propagates after this
                            // cleanup, because there is no catch.
                            global::System.IO.File.Delete(tempPath);
                            this.Enabled =  true;
                        }
                    }
                }
                finally
                {
                    dialog.Dispose();
                }
                // Runs after a cancel as well as after a save.
                this.Refresh();
            }
        }
        
        /// <summary>
        /// Dispose sits in a finally so the dialog is released even if loading throws.
        /// LoadResultsFile handles its own errors, however.
        /// </summary>
        private void OpenResultsClick(object sender, global::System.EventArgs e)
        {
            
            var dialog= new global::System.Windows.Forms.OpenFileDialog();
            try
            {
                dialog.Filter =  AppSupport.StringTable.CXtvlDkCPA(3680);
                if ((dialog.ShowDialog() != global::System.Windows.Forms.DialogResult.Cancel))
                {
                    // if not cancel then open it
                    LoadResultsFile(dialog.FileName);
                }
                this.Refresh();
            }
            finally
            {
                dialog.Dispose();
            }
        }
        
        /// <summary>
        /// Replaces DupesList and the grid contents with the contents of a results file written by
        /// SaveResults. Every step sits inside one try, so any failure shows a message box ending
        /// in the path and leaves the previous list in place.
        /// </summary>
        private void LoadResultsFile(string path)
        {
            
            // This gate returns early when q6hvuxGDv1(456) is true, which is the reverse of the
            // gate in SaveResults.
            if (AppSupport.StringTable.q6hvuxGDv1(456))
            {
                return;
            }
            // Holds the list that was live before loading, so the catch can put it back.
            var previous = FileScanner.AppState.DupesList;
            try
            {
                string tempPath = global::System.IO.Path.GetTempFileName();
                
                // The chosen file is decompressed into a temp file first, and that temp file is
                // then deserialized and deleted.
                using (var source= global::System.IO.File.Open(path, global::System.IO.FileMode.Open))
                {
                    using (var target= global::System.IO.File.Create(tempPath))
                    {
                        using (var gzip= new global::System.IO.Compression.GZipStream(source, global::System.IO.Compression.CompressionMode.Decompress))
                        {
                            // copy
                            gzip.CopyTo(target);
                        }
                    }
                }
                
                using (var tempStream= new global::System.IO.FileStream(tempPath, global::System.IO.FileMode.Open))
                {
                    var fstream= new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // The binder runs for each type named in the stream. A type it rejects throws
                    // SerializationException, which lands in the catch below.
                    fstream.Binder = new ResultsFileBinder();
                    // The cast throws InvalidCastException when the file's root object is some
                    // other allowed type. That is also handled by the catch.
                    FileScanner.AppState.DupesList = ( global::System.Collections.Generic.List<DupeModels.FileEntry>)fstream.Deserialize(tempStream);
                    tempStream.Close();
                }
                // The temp file is left behind if any earlier step throws.
                global::System.IO.File.Delete(tempPath);
                
                // Brackets the rebinding. If an exception occurs after this call, the catch below
                // ends the scanning state.
                SetScanningState(true);
                // The last entry must be the summary written by SaveResults. An empty list gives
                // index -1, and fewer than three parts makes parts[2] throw. Both cases end in the
                // catch.
                string[] parts= global::Microsoft.VisualBasic.Strings.Split( FileScanner.AppState.DupesList[FileScanner.AppState.DupesList.Count - 1].FileName,  AppSupport.StringTable.CXtvlDkCPA(156));
                FileScanner.AppState.Searched =  parts[0];
                
                lblResult1.Text =  parts[1];
                lblResult2.Text = parts[2];
                lblSel.Text =  "";
                // Removes the summary before binding, so it never appears as a grid row.
                FileScanner.AppState.DupesList.RemoveAt(FileScanner.AppState.DupesList.Count - 1);
                // The grid gets a new BindableCollection wrapper around the loaded list.
                Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>( FileScanner.AppState.DupesList);
                SetScanningState(false);
            }
            catch (global::System.Exception ex)
            {
                // Any failure while reading, decompressing, deserializing or splitting is reported
                // with the file path and otherwise swallowed. A DupesList already replaced at this
                // point is restored.
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                // Restoring the list does not rebind the grid. If the failure came after the
                // assignment to DataSource, the grid still shows the new list.
                FileScanner.AppState.DupesList = previous;
                // Ends the scanning state only when CtlList1 is disabled, so an early failure does
                // not call SetScanningState(false) a second time.
                if (!CtlList1.Enabled)
                {
                    SetScanningState(false);
                }
                global::Microsoft.VisualBasic.Interaction.MsgBox( AppSupport.StringTable.CXtvlDkCPA(3684) + path, global::Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        
        private void ExitClick(object sender, global::System.EventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Only an OK result reapplies the language. The language value is read from xSettings with
        /// key entry 1116 and default entry 480.
        /// </summary>
        private void OpenSettingsClick(object sender, global::System.EventArgs e)
        {
            var dialog= new Dialogs.OptionsForm();
            try
            {
                dialog.ShowDialog(this);
                if ((dialog.DialogResult == global::System.Windows.Forms.DialogResult.OK))
                {
                    // if OK
                    ApplyLanguage(FileScanner.AppState.xSettings.GetValue( AppSupport.StringTable.CXtvlDkCPA(1116),  AppSupport.StringTable.CXtvlDkCPA(480)));
                }
            }
            finally
            {
                dialog.Dispose();
            }
        }
        
        /// <summary>
        /// Shared by the three size menu items. It unchecks all three, marks the sender through a
        /// late-bound property set, and then picks fonts and row height by comparing the sender's
        /// late-bound property 1912 with three string entries. If that value matches none of them,
        /// only the check marks change.
        /// </summary>
        private void ApplyGridFontSize(object sender, global::System.EventArgs e)
        {
            
            if (AppSupport.StringTable.q6hvuxGDv1(460))
            {
                mSmall.Checked = false;
                mMedium.Checked = false;
                mLarge.Checked = false;
                global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSet( sender, null, AppSupport.StringTable.CXtvlDkCPA(1908), new object[] {
                            true}, null, null);
                // Layout is suspended around the font and per-row height changes and resumed once
                // at the end.
                Grid1.dgv.SuspendLayout();
                object tag = global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null);
                if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.CXtvlDkCPA(2928), false))
                {
                    // Small
                    CtlList1.lstPaths.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 10f);
                    Grid1.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 9f);
                    // RowTemplate.Height covers rows added later. The loop resizes rows that
                    // already exist. With no rows, lastRow is -1 and the loop body never runs.
                    Grid1.dgv.RowTemplate.Height = 24;
                    int lastRow= Grid1.dgv.Rows.Count - 1;
                    int row= 0;
                    while ((row <= lastRow))
                    {
                        Grid1.dgv.Rows[row].Height = 24;
                        row = (row + 1);
                    }
                    
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.CXtvlDkCPA(2936), false))
                {
                    // Medium
                    CtlList1.lstPaths.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 11f);
                    Grid1.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 10f);
                    Grid1.dgv.RowTemplate.Height = 26;
                    int lastRow= Grid1.dgv.Rows.Count - 1;
                    int row= 0;
                    while ((row <= lastRow))
                    {
                        Grid1.dgv.Rows[row].Height = 26;
                        row = (row + 1);
                    }
                    
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(tag, AppSupport.StringTable.CXtvlDkCPA(2944), false))
                {
                    // Large
                    CtlList1.lstPaths.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 12f);
                    Grid1.Font = new global::System.Drawing.Font( AppSupport.StringTable.CXtvlDkCPA(88), 11f);
                    Grid1.dgv.RowTemplate.Height = 28;
                    int lastRow= Grid1.dgv.Rows.Count - 1;
                    int row= 0;
                    while ((row <= lastRow))
                    {
                        Grid1.dgv.Rows[row].Height = 28;
                        row = (row + 1);
                    }
                    
                }
                // resume
                Grid1.dgv.ResumeLayout();
            }
        }
        
        /// <summary>
        /// Works like ApplyGridFontSize for the five unit items: all are unchecked, the sender is
        /// marked through late-bound property 3688, and its property 1912 is copied as a string
        /// into Grid1.MyFormatSize.
        /// </summary>
        private void SetSizeUnit(object sender, global::System.EventArgs e)
        {
            
            if (AppSupport.StringTable.q6hvuxGDv1(464))
            {
                mnuAuto.Checked = false;
                mnuBytes.Checked = false;
                KilobytesMenuItem.Checked = false;
                MegabytesMenuItem.Checked = false;
                GigabytesMenuItem.Checked = false;
                global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateSet( sender, null, AppSupport.StringTable.CXtvlDkCPA(3688), new object[] {
                            true}, null, null);
                // set format
                Grid1.MyFormatSize = global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null));
                // Refresh repaints the grid so its cells are redrawn after the change to
                // MyFormatSize.
                Grid1.dgv.Refresh();
            }
        }
        
        /// <summary>
        /// The preview panel is collapsed exactly when the menu item ends up unchecked.
        /// </summary>
        private void TogglePreview(object sender, global::System.EventArgs e)
        {
            mPreview.Checked = !mPreview.Checked;
            SplitContainer1.Panel2Collapsed =  !mPreview.Checked;
        }
        
        /// <summary>
        /// These toggles only flip the check state. Any code that reads mBeep, mScanHidden or
        /// mScanSysFiles does so elsewhere.
        /// </summary>
        private void ToggleBeep(object sender, global::System.EventArgs e)
        {
            mBeep.Checked = !mBeep.Checked;
        }
        
        private void ToggleScanHidden(object sender, global::System.EventArgs e)
        {
            mScanHidden.Checked = !mScanHidden.Checked;
        }
        
        private void ToggleScanSystemFiles(object sender, global::System.EventArgs e)
        {
            mScanSysFiles.Checked = !mScanSysFiles.Checked;
        }
        
        private void ToggleAlwaysOnTop(object sender, global::System.EventArgs e)
        {
            // TopMost is copied from the new check state, so the menu and the window stay in step.
            mAlwaysTop.Checked = !mAlwaysTop.Checked;
            TopMost = mAlwaysTop.Checked;
        }
        
        /// <summary>
        /// Returns early when q6hvuxGDv1(468) is true.
        /// </summary>
        private void UpdateContextMenuVisibility(object sender, global::System.EventArgs e)
        {
            
            if (AppSupport.StringTable.q6hvuxGDv1(468))
            {
                return;
            }
            // More than one selected row shows the "Sel" variants and hides the single-row items.
            // One row or none shows the single-row items instead.
            if ((Grid1.dgv.SelectedRows.Count > 1))
            {
                mMarkSel.Visible = true;
                mUnMarkSel.Visible = true;
                mProtectSel.Visible = true;
                mUnprotectSel.Visible = true;
                mMark.Visible = false;
                mUnMark.Visible = false;
                mProtect.Visible = false;
                mUnprotect.Visible = false;
            }
            else
            {
                mMarkSel.Visible = false;
                mUnMarkSel.Visible = false;
                mProtectSel.Visible = false;
                mUnprotectSel.Visible = false;
                mMark.Visible = true;
                mUnMark.Visible = true;
                mProtect.Visible = true;
                mUnprotect.Visible = true;
            }
        }
        
        /// <summary>
        /// Builds the labels of mMarkSel1 to mMarkSel3 from the first selected row, according to
        /// which menu item raised the event. Any exception, including one from an empty selection,
        /// is cleared and ignored, and the menu texts keep their previous values.
        /// </summary>
        private void PrepareMarkSelectionMenu(object sender, global::System.EventArgs e)
        {
            
            if (AppSupport.StringTable.q6hvuxGDv1(472))
            {
                return;
            }
            try
            {
                var row= Grid1.dgv.SelectedRows[0];
                // Splits the row's cell named by entry 668 on entry 2264, to get at a folder name.
                string[] folderParts= global::Microsoft.VisualBasic.Strings.Split(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(row.Cells[AppSupport.StringTable.CXtvlDkCPA(668)].Value), AppSupport.StringTable.CXtvlDkCPA(2264));
                // The file name taken from cell 664 is lowercased and wrapped in entry 2000 on
                // both sides. The folder label below is wrapped the same way.
                string fileLabel= AppSupport.StringTable.CXtvlDkCPA(2000) + FileScanner.AppState.GetFileNameFromPath(global::Microsoft.VisualBasic.CompilerServices.Conversions.ToString(row.Cells[AppSupport.StringTable.CXtvlDkCPA(664)].Value)).ToLower() + AppSupport.StringTable.CXtvlDkCPA(2000);
                // Takes the second-to-last split part. For example, parts {"a","b","c",""} give
                // index 4-2=2, which is "c". A single part gives index -1 and throws into the
                // catch.
                string folderLabel= AppSupport.StringTable.CXtvlDkCPA(2000) + folderParts[global::System.Linq.Enumerable.Count(folderParts) - 2] + AppSupport.StringTable.CXtvlDkCPA(2000);
                row = null;
                // The sender's property 1912 is compared with four string entries. Each match
                // selects three consecutive language keys (68-70, 71-73, 74-76 or 77-79) and
                // passes the folder label or file label as format argument 0.
                if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null), AppSupport.StringTable.CXtvlDkCPA(3300), false))
                {
                    mMarkSel1.Text = string.Format(FileScanner.AppState.Lang.GetValue("68",  ""), folderLabel);
                    mMarkSel2.Text = string.Format(FileScanner.AppState.Lang.GetValue("69",  ""), folderLabel);
                    mMarkSel3.Text = string.Format(FileScanner.AppState.Lang.GetValue("70",  ""), fileLabel);
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null), AppSupport.StringTable.CXtvlDkCPA(3332), false))
                {
                    mMarkSel1.Text = string.Format(FileScanner.AppState.Lang.GetValue("71",  ""), folderLabel);
                    mMarkSel2.Text = string.Format(FileScanner.AppState.Lang.GetValue("72",  ""), folderLabel);
                    mMarkSel3.Text = string.Format(FileScanner.AppState.Lang.GetValue("73",  ""), fileLabel);
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null), AppSupport.StringTable.CXtvlDkCPA(3432), false))
                {
                    mMarkSel1.Text = string.Format(FileScanner.AppState.Lang.GetValue("74",  ""), folderLabel);
                    mMarkSel2.Text = string.Format(FileScanner.AppState.Lang.GetValue("75",  ""), folderLabel);
                    mMarkSel3.Text = string.Format(FileScanner.AppState.Lang.GetValue("76",  ""), fileLabel);
                }
                else if (global::Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null), AppSupport.StringTable.CXtvlDkCPA(3440), false))
                {
                    mMarkSel1.Text = string.Format(FileScanner.AppState.Lang.GetValue("77",  ""), folderLabel);
                    mMarkSel2.Text = string.Format(FileScanner.AppState.Lang.GetValue("78",  ""), folderLabel);
                    mMarkSel3.Text = string.Format(FileScanner.AppState.Lang.GetValue("79",  ""), fileLabel);
                }
                // The sender's property 1912 value is stored even when no branch matched.
                mMarkSel1.Tag =  global::Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(sender, null, AppSupport.StringTable.CXtvlDkCPA(1912), new object[0], null, null, null);
            }
            catch (global::System.Exception ex)
            {
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.SetProjectError(ex);
                global::Microsoft.VisualBasic.CompilerServices.ProjectData.ClearProjectError();
            }
        }
        
        /// <summary>
        /// Deserialization binder used by LoadResultsFile, which checks each requested type against
        /// an allow list before returning it.
        /// </summary>
        private sealed class ResultsFileBinder : global::System.Runtime.Serialization.SerializationBinder
        {
            public override global::System.Type BindToType(string assemblyName, string typeName)
            {
                // Builds the type from the assembly-qualified name "typeName, assemblyName". A
                // null result, meaning the type could not be resolved, is rejected the same way as
                // a disallowed type.
                var type = global::System.Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                {
                    throw new global::System.Runtime.Serialization.SerializationException();
                }
                return type;
            }
            
            private static bool IsAllowed(global::System.Type type)
            {
                // An array is allowed when its element type is, checked recursively. For example,
                // string[][] reduces to string.
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                // Only List<> and Nullable<> are accepted as generic definitions, and only when
                // every type argument passes. For example, List<FileEntry> passes, while
                // Dictionary<string,int> is rejected at the definition check.
                if (type.IsGenericType)
                {
                    var definition = type.GetGenericTypeDefinition();
                    if (definition != typeof(global::System.Collections.Generic.List<>) && definition != typeof(global::System.Nullable<>))
                    {
                        return false;
                    }
                    return global::System.Linq.Enumerable.All(type.GetGenericArguments(), IsAllowed);
                }
                // Any type defined in the same assembly as DupeModels.FileEntry is accepted,
                // whatever its kind, along with primitives, enums and the listed value types.
                return type.IsPrimitive || type.IsEnum
                    || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(global::System.DateTime) || type == typeof(global::System.TimeSpan)
                    || type == typeof(global::System.Guid)
                    || type.Assembly == typeof(DupeModels.FileEntry).Assembly;
            }
        }
    }
}

/*
 * Runs one chosen action over the duplicate entries the user has marked, then closes. Load gathers
 * the marked entries, stores their count in TotalCount and fills in the dialog's texts for the
 * value of WhatAction. The start button reads three stored settings into
 * FileScanner.AppState.License, and only when its checks pass does it start one of two background
 * workers, picked by AppState.Searched. Both worker loops publish progress through the shared
 * Status string and stop early once the cancel button sets the shared DoCancel flag; a UI timer
 * copies Status to the screen. Each completion handler stops the timer and closes the form.
 */
using System;
using System.Linq;
using AppSupport;

namespace DuplicateCleaner
{
    [Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class DuplicateActionForm : Forms.FormBase
    {
        /// <summary>
        /// Created in the constructor; its Tick handler copies Status into lblPercent on the UI
        /// thread. btn1_Click turns it on and both completion handlers turn it off.
        /// </summary>
        private System.Windows.Forms.Timer xTimer { get; }
        /// <summary>
        /// The setter detaches DoWork and RunWorkerCompleted from the old worker before attaching
        /// them to the new one, so the handlers always belong to whichever worker is stored. The
        /// constructor assigns it once.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwWorker
        {
            get
            {
                return this._bwWorker;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler doWorkHandler = this.DoWork;
                System.ComponentModel.RunWorkerCompletedEventHandler completedHandler = this.RunWorkerCompleted;
                if (this._bwWorker != null)
                {
                    this._bwWorker.DoWork -= doWorkHandler;
                    this._bwWorker.RunWorkerCompleted -= completedHandler;
                }
                this._bwWorker = value;
                if (this._bwWorker != null)
                {
                    this._bwWorker.DoWork += doWorkHandler;
                    this._bwWorker.RunWorkerCompleted += completedHandler;
                }
            }
        }


        /// <summary>
        /// Wired the same way as bwWorker, but to bwWorker2_DoWork, which runs RunCloudCleanup, and
        /// to bwWorker2_RunWorkerCompleted.
        /// </summary>
        private System.ComponentModel.BackgroundWorker bwWorker2
        {
            get
            {
                return this._bwWorker2;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.DoWorkEventHandler doWorkHandler = this.bwWorker2_DoWork;
                System.ComponentModel.RunWorkerCompletedEventHandler completedHandler = this.bwWorker2_RunWorkerCompleted;
                if (this._bwWorker2 != null)
                {
                    this._bwWorker2.DoWork -= doWorkHandler;
                    this._bwWorker2.RunWorkerCompleted -= completedHandler;
                }
                this._bwWorker2 = value;
                if (this._bwWorker2 != null)
                {
                    this._bwWorker2.DoWork += doWorkHandler;
                    this._bwWorker2.RunWorkerCompleted += completedHandler;
                }
            }
        }

        /// <summary>
        /// Set by the caller before the form loads; compared with table strings to pick the delete
        /// branch or the move/copy branch. It also becomes the window title and goes into each
        /// Status line.
        /// </summary>
        public string WhatAction;
        /// <summary>
        /// Destination folder for move and copy; MoveOrCopy appends file names to it directly when
        /// chk1 is clear, and RunWorkerCompleted passes it as the started process's argument.
        /// </summary>
        public string ActionPath;
        /// <summary>
        /// Divisor of the progress percentage. Load closes the form when it is zero, so no run can
        /// start with a zero divisor.
        /// </summary>
        public int TotalCount;

        /// <summary>
        /// Written by the worker thread for every item and read by the timer tick, so the label
        /// shows only the latest value and may skip some.
        /// </summary>
        private string Status;
        /// <summary>
        /// Cleared when a run starts and set by the cancel button; the loops test it before each
        /// item, so the item in progress always finishes first.
        /// </summary>
        private bool DoCancel;
        /// <summary>
        /// Held as object, which is why Load reads its count through late binding.
        /// </summary>
        private object mrkItems;


        /// <summary>
        /// Does nothing when StringTable.q6hvuxGDv1(332) returns true. Otherwise it gathers the
        /// marked entries and either closes at once or sets up the texts, checkboxes and picture
        /// for the chosen action.
        /// </summary>
        private void DuplicateActionForm_Load(object sender, System.EventArgs e)
        {

            if (StringTable.q6hvuxGDv1(332))
            {
            }
            else {
                // Takes marked entries with RowState 0 or 4, but both worker loops handle only
                // RowState 0. For example, with 10 marked entries of which 2 are at RowState 4, a
                // run covers 8, and its last Status shows 8 of 10 at 80.
                this.mrkItems = FileScanner.AppState.DupesList.Where(x => x.Mark && (x.RowState == 0 | x.RowState == 4)).ToList();
                // The count is fetched by a late-bound get of a member named by a table string on
                // the list, then converted to int.
                TotalCount = Microsoft.VisualBasic.CompilerServices.Conversions.ToInteger(Microsoft.VisualBasic.CompilerServices.NewLateBinding.LateGet(this.mrkItems, null, StringTable.CXtvlDkCPA(2228), new object[] { }, null, null, null));

                // With nothing to process, a message box is shown and the form closes before
                // anything else is set up.
                if (TotalCount == 0)
                {
                    Microsoft.VisualBasic.Interaction.MsgBox(FileScanner.AppState.Lang.GetValue("186", ""), Microsoft.VisualBasic.MsgBoxStyle.Exclamation, StringTable.CXtvlDkCPA(712));
                    this.Close();
                } else {
                    this.Text = this.WhatAction;
                    this.lblWarning.Text = FileScanner.AppState.Lang.GetValue("124", "");
                    this.btn1.Text = FileScanner.AppState.Lang.GetValue("133", "");
                    this.btnCancel.Text = FileScanner.AppState.Lang.GetValue("134", "");

                    // The delete action checks both boxes by default, so Load starts with picture
                    // 0 and message key 125, the same pair chk1_CheckedChanged shows for a checked
                    // chk1.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0)
                    {
                        this.chk1.Checked = true;
                        this.chk2.Checked = true;
                        this.chk1.Text = FileScanner.AppState.Lang.GetValue("129", "");
                        this.chk2.Text = FileScanner.AppState.Lang.GetValue("208", "");
                        this.pic1.Image = this.ImageList1.Images[0];
                        this.lblMsg.Text = string.Format(FileScanner.AppState.Lang.GetValue("125", ""), TotalCount);
                    } else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2236), false) == 0 || Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2240), false) == 0) {
                        // The two other actions share checkbox texts and also start with both
                        // boxes checked.
                        this.chk1.Text = FileScanner.AppState.Lang.GetValue("131", "");
                        this.chk2.Text = FileScanner.AppState.Lang.GetValue("132", "");
                        this.chk1.Checked = true;
                        this.chk2.Checked = true;

                        // The two actions differ only in picture (index 2 or 3) and message key
                        // (127 or 128); both messages get the count and ActionPath.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2236), false) == 0)
                        {
                            this.pic1.Image = this.ImageList1.Images[2];
                            this.lblMsg.Text = string.Format(FileScanner.AppState.Lang.GetValue("127", ""), TotalCount, this.ActionPath);
                        } else {
                            this.pic1.Image = this.ImageList1.Images[3];
                            this.lblMsg.Text = string.Format(FileScanner.AppState.Lang.GetValue("128", ""), TotalCount, this.ActionPath);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs only for the delete action. It swaps message and picture between key 125 with image
        /// 0 and key 126 with image 1; in DoWork a checked chk1 sends deleted items to the recycle
        /// bin and a cleared one deletes them permanently.
        /// </summary>
        private void chk1_CheckedChanged(object sender, System.EventArgs e)
        {
            if (StringTable.q6hvuxGDv1(336))
            {
            } else {
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0))
                {
                    if (this.chk1.Checked)
                    {
                        this.pic1.Image = this.ImageList1.Images[0];
                        this.lblMsg.Text = string.Format(FileScanner.AppState.Lang.GetValue("125", ""), this.TotalCount);
                    } else {
                        this.lblMsg.Text = string.Format(FileScanner.AppState.Lang.GetValue("126", ""), this.TotalCount);
                        this.pic1.Image = this.ImageList1.Images[1];
                    }
                }
            }
        }

        /// <summary>
        /// Only raises the flag; the running loop sees it before its next item and stops.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.DoCancel = true;
        }

        private void xTimer_Tick(object sender, System.EventArgs e)
        {
            this.lblPercent.Text = this.Status;
        }

        /// <summary>
        /// Does nothing when StringTable.q6hvuxGDv1(340) returns true. Otherwise it loads three
        /// settings into License through h5cVdfFZPI, Vu7VJ7ilZb and TTfVZWnxXH before any check.
        /// </summary>
        private void btn1_Click(object sender, System.EventArgs e)
        {

            if (StringTable.q6hvuxGDv1(340))
            {
            } else {
                FileScanner.AppState.License.h5cVdfFZPI(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2244), ""));
                FileScanner.AppState.License.Vu7VJ7ilZb(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2248), ""));
                FileScanner.AppState.License.TTfVZWnxXH(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2252), ""));

                // When PeJVnNtaFb's numeric value is below a table number, all three settings are
                // blanked and saved, and no run starts.
                if ((Microsoft.VisualBasic.Conversion.Val(FileScanner.AppState.License.PeJVnNtaFb()) < Microsoft.VisualBasic.Conversion.Val(StringTable.CXtvlDkCPA(372))))
                {
                    FileScanner.AppState.xSettings.SetValue(StringTable.CXtvlDkCPA(2244), "");
                    FileScanner.AppState.xSettings.SetValue(StringTable.CXtvlDkCPA(2248), "");
                    FileScanner.AppState.xSettings.SetValue(StringTable.CXtvlDkCPA(2252), "");
                    FileScanner.AppState.xSettings.Save();
                } else {
                    // Joins four License values with a table separator and transforms the result
                    // with MOfVpg0dtn; the run starts only if this equals k9IVoMNTJc and the
                    // second setting is not empty.
                    var myKey =
                        FileScanner.AppState.License.ovXVkZnGiX() + StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.DhfVKmCBy8() + StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.nuQVecSTCG() + StringTable.CXtvlDkCPA(156) +
                        FileScanner.AppState.License.PeJVnNtaFb();
                    myKey = FileScanner.AppState.License.MOfVpg0dtn(myKey);
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.License.k9IVoMNTJc(), myKey, false) == 0 && Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2248), ""), "", false) != 0)
                    {
                        // Switches the dialog to its running state. DoCancel is cleared here so a
                        // cancel click made before the start cannot stop this run, and the start
                        // button is hidden so a second run cannot be started.
                        this.xTimer.Enabled = true;
                        this.lblPercent.Visible = true;
                        this.DoCancel = false;
                        this.btn1.Visible = false;
                        this.tblFilter.Enabled = false;
                        this.lblMsg.Enabled = false;
                        this.btnCancel.Text = FileScanner.AppState.Lang.GetValue("5", "");
                        // When Searched matches either of two table strings, bwWorker2 runs
                        // RunCloudCleanup; otherwise bwWorker runs DoWork. RunCloudCleanup then
                        // branches on SearchFor, not Searched.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1092), false) == 0 | Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1096), false) == 0)
                        {
                            this.bwWorker2.RunWorkerAsync();
                        }
                        else {
                            this.bwWorker.RunWorkerAsync();
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Its body runs only when StringTable.q6hvuxGDv1(344) returns true. It decrypts three
        /// stored settings and builds an MD5 hash from License values and two of them, then goes
        /// through the marked entries.
        /// </summary>
        private void DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            if (StringTable.q6hvuxGDv1(344))
            {
                string myLic = DecryptSetting(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2244), ""));
                string sha = DecryptSetting(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2248), ""));
                string salt = DecryptSetting(FileScanner.AppState.xSettings.GetValue(StringTable.CXtvlDkCPA(2252), ""));
                string chk = HashMd5(EmptyIfNull(FileScanner.AppState.License.ovXVkZnGiX() + StringTable.CXtvlDkCPA(156) + sha + StringTable.CXtvlDkCPA(156) + FileScanner.AppState.License.vWfVi5H5bI() + StringTable.CXtvlDkCPA(156) +
                                                                     salt));

                int rowNumber = 0;
                // Lazy query, so it is evaluated as the foreach runs over AppState.DupesList.
                var firstQuery = FileScanner.AppState.DupesList.Where(x => x.Mark && (x.RowState == 0));
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(myLic, chk, false) != 0))
                {
                    firstQuery = null;
                }

                foreach (DupeModels.FileEntry c in firstQuery)
                {
                    // Cancel is checked before each item, so the item in progress is finished
                    // before the loop stops.
                    if(DoCancel)
                    {
                        break;
                    }
                    rowNumber = rowNumber + 1;
                    // The percentage is truncated. For example, rowNumber = 3 with TotalCount = 8 gives
                    // Int(37.5) = 37.
                    this.Status = string.Format(StringTable.CXtvlDkCPA(1084), WhatAction, rowNumber, TotalCount, Microsoft.VisualBasic.Conversion.Int(rowNumber / (double)TotalCount * 100));
                    // Each item has its own try, so a failure on one item is ignored and the loop
                    // moves on; that entry's RowState and Mark stay as they were.
                    try {
                        // For delete, chk1 picks recycle bin or permanent removal. Searched
                        // matching table string 1704 makes each entry a directory, otherwise a
                        // file. The full path is c.Path + c.FileName with no separator added.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0)
                        {
                            if (chk1.Checked)
                            {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0)
                                {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory((c.Path + c.FileName), Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                                else {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile((c.Path + c.FileName), Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                            }
                            else {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0)
                                {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory((c.Path + c.FileName), Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                                else {
                                    Microsoft.VisualBasic.FileIO.FileSystem.DeleteFile((c.Path + c.FileName), Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.DeletePermanently, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                                }
                            }
                        }
                        else {
                            // Both non-delete actions go to MoveOrCopy, which swallows its own
                            // errors.
                            this.MoveOrCopy(c.Path, c.FileName);
                        }

                        // After delete or the move action, the entry is marked RowState 2 and
                        // unmarked only if the path no longer exists. An operation that fails or
                        // is declined at its error dialog leaves the entry marked. Copies never
                        // change the entry.
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0 | Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2236), false) == 0)
                        {
                            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0)
                            {
                                if (!System.IO.Directory.Exists(c.Path + c.FileName))
                                {
                                    c.RowState = 2;
                                    c.Mark = false;
                                }
                            }
                            else {
                                if (!System.IO.File.Exists(c.Path + c.FileName))
                                {
                                    c.RowState = 2;
                                    c.Mark = false;
                                }
                            }
                        }
                    } catch (Exception ex) {
                    }
                }
                // For delete with chk2 checked, every distinct folder of any RowState 2 entry,
                // including ones from earlier runs, goes to the recycle bin if it is empty. One
                // try wraps the whole pass, so the first exception skips the remaining folders.
                if ((Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0) && chk2.Checked)
                {
                    try {
                        var removedFolders =
                            FileScanner.AppState.DupesList.Where(x => x.RowState == 2).Select(c => c.Path).Distinct();
                        foreach (string s in removedFolders)
                        {
                            // Any stops at the first entry found, so a non-empty folder is not
                            // listed in full.
                            if (!System.Linq.Enumerable.Any(System.IO.Directory.EnumerateFileSystemEntries(s)))
                            {
                                Microsoft.VisualBasic.FileIO.FileSystem.DeleteDirectory(s, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.RecycleOption.SendToRecycleBin, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                            }
                        }

                    } catch (Exception ex) {
                    }
                }
            }

        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns.
        /// </summary>
        private void RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The progress timer stops with the run, so it does not tick on after the close.
            this.xTimer.Enabled = false;
            // Only after move or copy with chk2 checked, a table-named program is started by the
            // shell with ActionPath as its argument. The & evaluates both sides.
            if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) != 0 & chk2.Checked)
            {
                System.Diagnostics.Process Process = new System.Diagnostics.Process();
                {
                    var withBlock = Process;
                    withBlock.StartInfo.UseShellExecute = true;
                    withBlock.StartInfo.Arguments = this.ActionPath;
                    withBlock.StartInfo.FileName = StringTable.CXtvlDkCPA(2256);
                    withBlock.Start();
                }
                Process = null;
            }
            this.Close();
        }

        /// <summary>
        /// Its body runs only when StringTable.q6hvuxGDv1(348) returns true. A checked chk1
        /// rebuilds the source's folder path under ActionPath; a cleared one puts every item
        /// straight into ActionPath, which then must end with a separator because names are
        /// appended directly.
        /// </summary>
        private void MoveOrCopy(string Path, string FileName)
        {
            if (StringTable.q6hvuxGDv1(348))
            {
                string NewPath;
                if ((chk1.Checked))
                {
                    NewPath = this.BuildTargetFolder(this.ActionPath, Path);
                    // An empty result means the folder could not be made, so the item stays where
                    // it is.
                    if (NewPath == "")
                    {
                        return;
                    }
                }
                else {
                    NewPath = this.ActionPath;
                }

                Path = Path + FileName;
                int count = 0;
                string NewFileName = NewPath + FileName;
                // Tries numbered names until one is free. For example, if the plain name and the
                // name with count 1 both exist, count 2 is used. Only File.Exists is tested.
                while (System.IO.File.Exists(NewFileName))
                {
                    count = count + 1;
                    NewFileName = string.Format(StringTable.CXtvlDkCPA(2260), NewPath, count, FileName);
                }
                try {
                    // The action matching table string 2236 moves and any other value copies;
                    // Searched picks the directory or file call. Errors are swallowed, and DoWork
                    // then decides by checking whether the source still exists.
                    if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2236), false) == 0)
                    {
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0)
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(Path, NewFileName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                        }
                        else {
                            Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(Path, NewFileName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                        }
                    }
                    else {
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.Searched, StringTable.CXtvlDkCPA(1704), false) == 0)
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.CopyDirectory(Path, NewFileName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                        }
                        else {
                            Microsoft.VisualBasic.FileIO.FileSystem.CopyFile(Path, NewFileName, Microsoft.VisualBasic.FileIO.UIOption.OnlyErrorDialogs, Microsoft.VisualBasic.FileIO.UICancelOption.DoNothing);
                        }
                    }
                } catch (Exception exd) {
                }
            }
        }

        /// <summary>
        /// Returns the target folder with a trailing separator, creating it if needed. Any
        /// exception returns an empty string, and MoveOrCopy then leaves the item alone.
        /// </summary>
        private string BuildTargetFolder(string FullPath, string FilePath)
        {
            string result;
            try {
                string fPath = "";
                // Adds the table separator only when missing, so the joined path never doubles it.
                if (!FullPath.EndsWith(StringTable.CXtvlDkCPA(2264)))
                    FullPath = FullPath + StringTable.CXtvlDkCPA(2264);

                // Removes every occurrence of a table string from the source folder before it is
                // put under the target.
                FilePath = FilePath.Replace(StringTable.CXtvlDkCPA(2268), "");
                // FileInfo.Directory is the parent of the last path segment; when the joined path
                // ends with a separator, that is the joined folder itself. For example, X\A\B\
                // gives X\A\B.
                System.IO.FileInfo File = new System.IO.FileInfo(FullPath + FilePath);
                if ((!File.Directory.Exists))
                {
                    fPath = File.Directory.FullName;
                    // CreateDirectory also creates every missing parent level.
                    System.IO.Directory.CreateDirectory(fPath);
                }
                else {
                    fPath = File.Directory.FullName;
                }

                result = fPath + StringTable.CXtvlDkCPA(2264);
            } catch (System.Exception exh) {
                result = "";
            }
            return result;
        }


        /// <summary>
        /// Set only through bwWorker's setter so the event handlers stay attached.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bwWorker;

        /// <summary>
        /// Set only through bwWorker2's setter, in the same way.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _bwWorker2;


        private void bwWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            RunCloudCleanup();
        }


        /// <summary>
        /// Unlike RunWorkerCompleted, this never starts a process after the run.
        /// </summary>
        private void bwWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.xTimer.Enabled = false;
            this.Close();
        }

        /// <summary>
        /// Does nothing when StringTable.q6hvuxGDv1(352) returns true. Only the delete action
        /// changes anything; for the other actions the loop just updates Status until it ends.
        /// </summary>
        public void RunCloudCleanup()
        {
            if(StringTable.q6hvuxGDv1(352))
            {
            } else {

                System.Collections.Generic.IEnumerable<DupeModels.FileEntry> firstQuery = FileScanner.AppState.DupesList.Where(x => x.Mark && (x.RowState == 0));
                int rowNumber = 0;
                foreach (DupeModels.FileEntry c in firstQuery)
                {
                    if(DoCancel)
                    {
                        break; 
                    }
                    rowNumber = rowNumber + 1;
                    this.Status = string.Format(StringTable.CXtvlDkCPA(1084), WhatAction, rowNumber, TotalCount, Microsoft.VisualBasic.Conversion.Int(rowNumber / (double)TotalCount * 100));
                    try {
                        if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(this.WhatAction, StringTable.CXtvlDkCPA(2232), false) == 0)
                        {
                            // A checked chk1 calls GScan.UpdateFile for the first SearchFor value
                            // instead of GScan.DeleteFile; for the second value,
                            // DBoxScan.DeleteFile(c.Title) is called either way.
                            if (chk1.Checked)
                            {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.SearchFor, StringTable.CXtvlDkCPA(1092), false) == 0)
                                {
                                    FileScanner.AppState.GScan.UpdateFile(c.FileID, c.FileName);
                                }
                                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.SearchFor, StringTable.CXtvlDkCPA(1096), false) == 0) {
                                    FileScanner.AppState.DBoxScan.DeleteFile(c.Title);
                                }
                            }
                            else {
                                if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.SearchFor, StringTable.CXtvlDkCPA(1092), false) == 0)
                                {
                                    FileScanner.AppState.GScan.DeleteFile(c.FileID, c.FileName);
                                }
                                else if (Microsoft.VisualBasic.CompilerServices.Operators.CompareString(FileScanner.AppState.SearchFor, StringTable.CXtvlDkCPA(1096), false) == 0) {
                                    FileScanner.AppState.DBoxScan.DeleteFile(c.Title);
                                }
                            }
                            // Reached even when SearchFor matches neither value, so the entry is
                            // marked RowState 2 without any remote call. If the call throws, the
                            // catch skips these updates.
                            c.RowState = 2;
                            c.Mark = false;
                            // Removes every CloudFileList item with this FileID, not just the
                            // first.
                            FileScanner.AppState.CloudFileList.RemoveAll(a => Microsoft.VisualBasic.CompilerServices.Operators.CompareString(a.FileID, c.FileID, false) == 0);
                        }
                    } catch (Exception ex) {
                    }
                }
            }

        }

        /// <summary>
        /// Returns empty for null or empty input and also whenever StringTable.q6hvuxGDv1(356)
        /// returns true. Invalid base64 throws FormatException, which this method does not catch.
        /// </summary>
        private string DecryptSetting(string i)
        {
            string result = string.Empty;

            if (StringTable.q6hvuxGDv1(356))
            {
            } else {

                if ((string.IsNullOrEmpty(i)))
                {
                    result = string.Empty;
                }
                else
                {
                    System.Security.Cryptography.RijndaelManaged myRijndael = new System.Security.Cryptography.RijndaelManaged();
                    myRijndael.Padding = System.Security.Cryptography.PaddingMode.Zeros;
                    myRijndael.Mode = System.Security.Cryptography.CipherMode.CBC;
                    // With KeySize 256 the key must be 32 bytes, and with BlockSize 256 the IV
                    // must also be 32 bytes, or CreateDecryptor throws.
                    myRijndael.KeySize = 256;
                    myRijndael.BlockSize = 256;
                    byte[] key = System.Text.Encoding.ASCII.GetBytes(StringTable.CXtvlDkCPA(244));
                    byte[] IV = System.Text.Encoding.ASCII.GetBytes(StringTable.CXtvlDkCPA(248));
                    System.Security.Cryptography.ICryptoTransform decryptor = myRijndael.CreateDecryptor(key, IV);
                    byte[] fromEncrypt = System.Convert.FromBase64String(i);
                    // The buffer is one byte longer than the ciphertext and filled by a single
                    // Read. Unfilled bytes stay zero and decode as NUL characters; the Replace
                    // then removes every occurrence of a table string.
                    byte[] decryptedBytes = new byte[fromEncrypt.Length + 1];
                    System.IO.MemoryStream msDecrypt = new System.IO.MemoryStream(fromEncrypt);
                    System.Security.Cryptography.CryptoStream csDecrypt = new System.Security.Cryptography.CryptoStream(msDecrypt, decryptor, System.Security.Cryptography.CryptoStreamMode.Read);
                    csDecrypt.Read(decryptedBytes, 0, decryptedBytes.Length);
                    result = System.Text.Encoding.ASCII.GetString(decryptedBytes).Replace(StringTable.CXtvlDkCPA(260), "");
                }
            }
            return result;
        }

        /// <summary>
        /// Hashes the UTF-8 bytes with MD5, formats each of the 16 bytes with a table format string
        /// and lowercases the result, so DoWork compares it in one case.
        /// </summary>
        private string HashMd5(string i)
        {
            string result;
            System.Security.Cryptography.MD5CryptoServiceProvider hashMD5Provider = new System.Security.Cryptography.MD5CryptoServiceProvider();
            byte[] strBytes = System.Text.Encoding.UTF8.GetBytes(i);
            strBytes = hashMD5Provider.ComputeHash(strBytes);

            System.Text.StringBuilder sbString = new System.Text.StringBuilder();
            foreach (var t in strBytes)
            {
                sbString.Append(t.ToString(StringTable.CXtvlDkCPA(256)).ToLower());
            }
            result = sbString.ToString();
            return result;
        }

        /// <summary>
        /// Maps null and empty input to String.Empty and returns any other string unchanged.
        /// </summary>
        private string EmptyIfNull(string i)
        {
            string result;

            if ((string.IsNullOrEmpty(i)))
            {
                result = string.Empty;
            } else {
                result = i;
            }
            return result;
        }
    }
}

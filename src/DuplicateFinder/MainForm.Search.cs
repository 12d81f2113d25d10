/*
 * Sets up the main window's lifetime and runs a duplicate search in the background. The
 * constructor wires the close and load handlers and creates the timer, stopwatch, web client and
 * BackgroundWorker that later steps use. Load restores saved settings, rearranges shared menus and
 * sizes the grid, and closing writes those settings back. StartSearch starts ScanWorker,
 * DoSearchWork (DoWork signature) picks one search routine from SearchFor and the CtlList1
 * options, and ShowSearchResults (RunWorkerCompleted signature) fills the result labels, flags
 * protected rows and binds DupesList to the grid. All of these share state through
 * FileScanner.AppState.
 */
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        public MainForm()
        {
            // Subscribing before InitializeComponent is harmless because Load and FormClosing can
            // only fire after the constructor returns.
            this.FormClosing += this.SaveSettingsOnClose;
            this.Load += this.MainForm_Load;
            // These helpers are created before InitializeComponent so they already exist when any
            // handler runs; vTime's Elapsed feeds the time label in UpdateStatus and
            // RefreshStatusDisplay.
            this.vTimer = new System.Windows.Forms.Timer();
            this.vTime = new System.Diagnostics.Stopwatch();
            this.UpdateInfo = new System.Net.WebClient();
            this.ScanWorker = new System.ComponentModel.BackgroundWorker();
            // Only ConfirmCancel sets this to true, and only after a Yes answer.
            this.DoCancel = false;
            this.InitializeComponent();
            // Must follow InitializeComponent, because tsAction is only created there.
            this.tsAction.Renderer = new CustomToolStripRenderer();
        }
        private void SaveSettingsOnClose(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // All saving depends on this check; when it is false, nothing is written and Save is
            // never called.
            if (AppSupport.StringTable.Check(400))
            {                    // save options
                // Each checked size item writes the same key in turn, so if more than one were
                // checked, Large would win over Medium and Medium over Small; if none is checked,
                // the size key keeps its old value.
                if (this.mSmall.Checked)
                {
                    FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2932));
                }
                if (this.mMedium.Checked)
                {
                    FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2940));
                }
                if (this.mLarge.Checked)
                {
                    FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2948));
                }
                // Booleans are stored as text through Conversions.ToString, and MainForm_Load
                // reads them back with Conversions.ToBoolean, so the stored form must round-trip.
                FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(2992), Conversions.ToString(this.mPreview.Checked));
                FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(3000), Conversions.ToString(this.mBeep.Checked));
                FileScanner.AppState.xSettings.SetValue(AppSupport.StringTable.Get(3028), Conversions.ToString(this.mAlwaysTop.Checked));
                // Save runs only after every SetValue, so one call persists all the options
                // together.
                FileScanner.AppState.xSettings.Save();
            }
        }
        private void MainForm_Load(object sender, System.EventArgs e)
        {
            // Its guard is the reverse of the save guard: loading happens only when this check is
            // false.
            if (AppSupport.StringTable.Check(404))
            {
            }
            else
            { // load grid options
                FileScanner.AppState.xSettings.ReadBool(AppSupport.StringTable.Get(3572), false);
                // check license first
                FileScanner.AppState.ChkLicense = FileScanner.AppState.ValidateLicense();
                // The single & means GetVersion is called even when ChkLicense is false.
                // Conversion.Val reads the leading number of each string, e.g. "3.1x" gives 3.1
                // and a non-numeric string gives 0. Only when both parts hold are the title
                // changed and the four activation items hidden.
                if (FileScanner.AppState.ChkLicense & Conversion.Val(FileScanner.AppState.License.GetVersion()) > Conversion.Val(AppSupport.StringTable.Get(372)))
                {
                    this.Text = AppSupport.StringTable.Get(2496);
                    this.mActivate.Visible = false;
                    this.mLicenseFile.Visible = false;
                    this.btnRegister.Visible = false;
                    this.mSepActivate.Visible = false;
                }
                // set search-for type
                FileScanner.AppState.SearchFor = FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(1916), AppSupport.StringTable.Get(1692));
                // A missing language key reads as "", which opens the language dialog modally. The
                // next line reads the key again with a fallback, so a closed dialog that stored
                // nothing still yields a language.
                if (Operators.CompareString(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(1116), ""), "", false) == 0)
                {         // load language
                    AppForms.frmSelLang.ShowDialog(this);
                    AppForms.frmSelLang.Close();
                }
                this.ApplyLanguage(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(1116), AppSupport.StringTable.Get(480)));
                // When the setting for the current SearchFor value is empty, opt1 becomes the
                // default search option.
                if (Operators.CompareString(FileScanner.AppState.xSettings.GetValue(FileScanner.AppState.SearchFor, AppSupport.StringTable.Get(1736)), "", false) == 0)
                {
                    this.CtlList1.opt1.Checked = true;
                }
                // The second tab page is kept in rTab before it is removed, so it can be shown
                // again later. This needs at least two pages, or RemoveAt throws.
                this.rTab = this.TabControl1.TabPages[1];
                this.TabControl1.TabPages.RemoveAt(1);
                this.mAction.Visible = false;   // move this control to contextmenu
                this.mAction.DropDown = this.ctxAction;
                this.Grid1.dgv.ContextMenuStrip = this.ctxAction;
                // These items share one DropDown instance, so its entries appear under each of
                // them, and any change to that menu shows up in all of them.
                this.mUnMark.DropDown = this.mMark.DropDown;
                this.mProtect.DropDown = this.mMark.DropDown;
                this.mUnprotect.DropDown = this.mMark.DropDown;

                this.mnuExport.DropDown = this.ctxExport;          // export
                this.mExport.DropDown = this.ctxExport;

                this.mAutoMark.DropDown = this.ctxMark;            // Automark
                this.mSelByDate.DropDown = this.mSelByMusic.DropDown;
                this.mSelBySize.DropDown = this.mSelByMusic.DropDown;
                this.mSelByFileName.DropDown = this.mSelByLocation.DropDown;
                // set grid options
                switch (FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2932)))
                {
                    case object _ when Operators.CompareString(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2932)), AppSupport.StringTable.Get(2932), false) == 0:
                        {
                            this.mSmall.Checked = true;
                            this.Grid1.Font = new System.Drawing.Font(AppSupport.StringTable.Get(88), 9f);
                            this.Grid1.dgv.RowTemplate.Height = 24;
                            break;
                        }

                    case object _ when Operators.CompareString(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2932)), AppSupport.StringTable.Get(2940), false) == 0:
                        {
                            this.mMedium.Checked = true;
                            this.Grid1.Font = new System.Drawing.Font(AppSupport.StringTable.Get(88), 10f);
                            this.Grid1.dgv.RowTemplate.Height = 26;
                            break;
                        }

                    case object _ when Operators.CompareString(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3568), AppSupport.StringTable.Get(2932)), AppSupport.StringTable.Get(2948), false) == 0:
                        {
                            this.mLarge.Checked = true;
                            this.Grid1.Font = new System.Drawing.Font(AppSupport.StringTable.Get(88), 11f);
                            this.Grid1.dgv.RowTemplate.Height = 28;
                            break;
                        }
                }
                this.mPreview.Checked = true;
                // A missing key gives beep on and always-on-top off. A stored value that is not a
                // boolean string makes Conversions.ToBoolean throw.
                this.mBeep.Checked = Conversions.ToBoolean(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3000), Conversions.ToString(true)));
                this.mAlwaysTop.Checked = Conversions.ToBoolean(FileScanner.AppState.xSettings.GetValue(AppSupport.StringTable.Get(3028), Conversions.ToString(false)));
            }
        }

        private void ConfirmCancel(object sender, System.EventArgs e)
        {
            // Only Yes sets the flag. No leaves DoCancel as it was, so an earlier true stays true.
            bool answer = Interaction.MsgBox(AppSupport.StringTable.Get(3576), MsgBoxStyle.YesNo | MsgBoxStyle.Question, AppSupport.StringTable.Get(740)) == MsgBoxResult.Yes;
            if (answer)
            {
                this.DoCancel = true;
            }
        }
        /// <summary>
        /// When check 408 is false, shows the given text, a file count from one of two formats
        /// chosen by SearchFor, and the elapsed time.
        /// </summary>
        private void UpdateStatus(ref string text)
        {
            if (AppSupport.StringTable.Check(408))
            {
            }
            else
            {
                this.lblStatus1.Text = text;
                if (Operators.CompareString(FileScanner.AppState.SearchFor, AppSupport.StringTable.Get(1700), false) == 0)
                {
                    this.lblStatus2.Text = string.Format(AppSupport.StringTable.Get(3580), FileScanner.AppState.FilesDB.Count);
                }
                else
                {
                    this.lblStatus2.Text = string.Format(AppSupport.StringTable.Get(3584), FileScanner.AppState.FilesDB.Count);
                }
                // Hours come from TotalHours truncated to int, so they can pass 23: 25 h 30 m 4 s
                // shows as 25, 30, 4, while Minutes and Seconds stay between 0 and 59.
                this.lblTime.Text = string.Format(
                                                  AppSupport.StringTable.Get(3588), (int)this.vTime.Elapsed.TotalHours, this.vTime.Elapsed.Minutes, this.vTime.Elapsed.Seconds);
            }
        }

        /// <summary>
        /// Only copies the cached vStatus1 and vStatus2 strings into the labels, so whatever fills
        /// those fields never has to touch the controls. The time uses the same format as
        /// UpdateStatus.
        /// </summary>
        private void RefreshStatusDisplay(object sender, System.EventArgs e)
        {
            this.lblStatus1.Text = this.vStatus1;
            this.lblStatus2.Text = this.vStatus2;
            this.lblTime.Text = string.Format(
                                              AppSupport.StringTable.Get(3588), (int)this.vTime.Elapsed.TotalHours, this.vTime.Elapsed.Minutes, this.vTime.Elapsed.Seconds);
        }
        private void StartSearch()
        {
            this.vTimer.Enabled = true;
            // vTotFiles saves the file count before the search runs. ShowSearchResults uses it
            // after FilesDB has been cleared.
            this.vTotFiles = FileScanner.AppState.FilesDB.Count;
            // RunWorkerAsync throws InvalidOperationException if the worker is still busy. vTimer
            // stays enabled until ShowSearchResults turns it off.
            this.ScanWorker.RunWorkerAsync();
        }

        private void DoSearchWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            if (AppSupport.StringTable.Check(412))
            {
            }
            else
            {
                // A null SearchFor is treated as "". When no case guard matches, no search routine
                // runs and the worker completes with nothing done.
                switch (FileScanner.AppState.SearchFor ?? "")
                {
                    case object _ when Operators.CompareString(FileScanner.AppState.SearchFor ?? "", AppSupport.StringTable.Get(1692), false) == 0:
                        {
                            // For this search type opt3 chooses BuildSortKeysAndGroupDuplicates,
                            // while the cases below test opt1 instead.
                            if (this.CtlList1.opt3.Checked)
                            {
                                this.BuildSortKeysAndGroupDuplicates();
                            }
                            else
                            {
                                this.FindDuplicates();
                            }
                            break;
                        }

                    // Two SearchFor values share this branch. The single | evaluates both
                    // comparisons every time.
                    case object _ when Operators.CompareString(FileScanner.AppState.SearchFor ?? "", AppSupport.StringTable.Get(1096), false) == 0 | Operators.CompareString(FileScanner.AppState.SearchFor ?? "", AppSupport.StringTable.Get(1092), false) == 0:
                        {
                            if (this.CtlList1.opt1.Checked)
                            {
                                this.FindDuplicates();
                            }
                            else
                            {
                                this.BuildSortKeysAndGroupDuplicates();
                            }
                            break;
                        }

                    case object _ when Operators.CompareString(FileScanner.AppState.SearchFor ?? "", AppSupport.StringTable.Get(1712), false) == 0:
                        {
                            // For this type, opt1 chooses ReadTagsAndGroupDuplicates; any other
                            // option reads tags and runs ReadTagsAndFindDuplicates.
                            if (this.CtlList1.opt1.Checked)
                            {
                                this.ReadTagsAndGroupDuplicates();
                            }
                            else
                            {
                                this.ReadTagsAndFindDuplicates();
                            }
                            break;
                        }

                    case object _ when Operators.CompareString(FileScanner.AppState.SearchFor ?? "", AppSupport.StringTable.Get(1700), false) == 0:
                        {
                            // For this type, opt1 runs ScanFoldersAndFindDuplicates, and any other
                            // option runs ScanDuplicates.
                            if (this.CtlList1.opt1.Checked)
                            {
                                this.ScanFoldersAndFindDuplicates();
                            }
                            else
                            {
                                this.ScanDuplicates();
                            }
                            break;
                        }
                }
            }
        }

        private void ShowSearchResults(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // All result handling depends on check 416 being true, the reverse of the guards in
            // the other handlers.
            if (AppSupport.StringTable.Check(416))
            {
                // A search that failed part way says so before its partial results are shown.
                if (e.Error != null)
                {
                    Interaction.MsgBox(e.Error.Message, MsgBoxStyle.Critical);
                }
                // Searched starts as SearchFor; the folder-search branches below may replace it
                // with another table value.
                FileScanner.AppState.Searched = FileScanner.AppState.SearchFor;
                // The rename, copy and move items are enabled first; the two branches for values
                // 1092 and 1096 disable them again.
                this.mRename.Enabled = true;
                this.mCopy.Enabled = true;
                this.mCopyFiles.Enabled = true;
                this.mMove.Enabled = true;
                this.mMoveFiles.Enabled = true;
                string searchFor = FileScanner.AppState.SearchFor;
                // The single | evaluates all three comparisons. The inner switch then picks the
                // message by Lang key 166, 167 or 168. A missing Lang entry defaults to "", so the
                // label becomes empty.
                if (Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1692), false) == 0 | Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1096), false) == 0 | Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1092), false) == 0)
                {
                    switch (searchFor ?? "")
                    {
                        case object _ when Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1692), false) == 0:
                            {
                                this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(166), ""), this.vDupesCnt);
                                break;
                            }

                        case object _ when Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1092), false) == 0:
                            {
                                this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(167), ""), this.vDupesCnt);
                                this.mRename.Enabled = false;
                                this.mCopy.Enabled = false;
                                this.mCopyFiles.Enabled = false;
                                this.mMove.Enabled = false;
                                this.mMoveFiles.Enabled = false;
                                break;
                            }

                        case object _ when Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1096), false) == 0:
                            {
                                this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(168), ""), this.vDupesCnt);
                                this.mRename.Enabled = false;
                                this.mCopy.Enabled = false;
                                this.mCopyFiles.Enabled = false;
                                this.mMove.Enabled = false;
                                this.mMoveFiles.Enabled = false;
                                break;
                            }
                    }
                    // The shared summary line fills its format with total files scanned, duplicate
                    // count and the formatted duplicate size.
                    this.lblResult2.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(164), ""), this.vTotFiles, this.vDupesCnt, FileScanner.AppState.FormatFileSize(this.vDupesSize));
                }
                else if (Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1712), false) == 0)
                {
                    this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(169), ""), this.vDupesCnt);
                    this.lblResult2.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(164), ""), this.vTotFiles, this.vDupesCnt, FileScanner.AppState.FormatFileSize(this.vDupesSize));
                }
                else if (Operators.CompareString(searchFor ?? "", AppSupport.StringTable.Get(1700), false) == 0)
                {
                    // For folder searches, opt1 stores Searched as table value 1704 and uses Lang
                    // keys 170 and 171. Otherwise chk2 picks value 2096 and key 172, and the
                    // summary uses table format 3592 instead of a Lang entry.
                    if (this.CtlList1.opt1.Checked)
                    {
                        FileScanner.AppState.Searched = AppSupport.StringTable.Get(1704);
                        this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(170), ""), this.vDupesCnt);
                        this.lblResult2.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(171), ""), this.vTotFiles, this.vDupesCnt, FileScanner.AppState.FormatFileSize(this.vDupesSize));
                    }
                    else
                    {
                        if (this.CtlList1.chk2.Checked)
                        {
                            FileScanner.AppState.Searched = AppSupport.StringTable.Get(2096);
                            this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(172), ""), this.vDupesCnt);
                        }
                        else
                        {
                            this.lblResult1.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(166), ""), this.vDupesCnt);
                        }
                        this.lblResult2.Text = string.Format(AppSupport.StringTable.Get(3592),
                                                             this.vTotFiles, this.vDupesCnt,
                                                             FileScanner.AppState.FormatFileSize(this.vDupesSize));
                    }
                }
                // The selection counter is reset to zero files and zero size for the new results.
                this.lblSel.Text = string.Format(FileScanner.AppState.Lang.GetValue(Conversions.ToString(165), ""), 0, 0);
                // FilesDB is cleared only after its count was saved in vTotFiles, so the totals
                // shown stay correct while later UpdateStatus counts read 0.
                FileScanner.AppState.FilesDB.Clear();
                // Flagging is skipped when there are no protected folders, or for a folder search
                // with opt2 checked. The single & evaluates both comparisons.
                if (FileScanner.AppState.ProtectFolders.Count > 0 && !(Operators.CompareString(FileScanner.AppState.SearchFor, AppSupport.StringTable.Get(1700), false) == 0 & this.CtlList1.opt2.Checked))
                {
                    // Where is lazy, so IsInProtectedFolder runs only during the foreach. Setting
                    // RowState to 1 flags those rows before the grid is bound.
                    var delFold = FileScanner.AppState.DupesList.Where(this.IsInProtectedFolder);
                    foreach (var item in delFold)
                        item.RowState = 1;
                }
                this.Grid1.dgv.DataSource = new Binding.BindableCollection<DupeModels.FileEntry>(FileScanner.AppState.DupesList);
                // The timer is stopped and the scanning state cleared only after the grid has its
                // data.
                this.vTimer.Enabled = false;
                this.SetScanningState(false);
            }
        }

        /// <summary>
        /// Lowercases the folder and returns true as soon as its leading characters, as many as the
        /// entry's length, equal any ProtectFolders entry. E.g. "C:\Data\Sub" becomes
        /// "c:\data\sub", whose first 7 characters match the entry "c:\data". The compare is
        /// case-sensitive, so only lowercase entries can match. An empty list returns false.
        /// </summary>
        private bool IsProtectedFolder(string folder)
        {
            folder = Strings.LCase(folder);
            foreach (string itm in FileScanner.AppState.ProtectFolders)
            {
                // Mid does not throw when the entry is longer than the folder; it returns the
                // whole folder, which then matches only if the two are equal.
                if (Operators.CompareString(Strings.Mid(folder, 1, Strings.Len(itm)), itm, false) == 0)
                {
                    return true;
                }
            }

            return false;
        }
    }
}

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        /// <summary>
        /// Every property here follows one pattern. The setter is marked Synchronized, so
        /// concurrent assignments lock on the form instance and cannot interleave; the getter takes
        /// no lock. Setters that wire events first unhook the handler from the control being
        /// replaced, then hook it to the new one, so a reassignment leaves no old control firing
        /// into the form and never subscribes twice.
        /// </summary>
        internal virtual System.Windows.Forms.ContextMenuStrip ctxMark { get { return _ctxMark; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _ctxMark = value; } }

        /// <summary>
        /// A fresh delegate is built on each assignment. Delegates to the same method on the same
        /// instance compare equal, so the -= on the old control still removes the earlier
        /// subscription. Assigning null only detaches.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mNone { get { return _mNone; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ClearAllMarks); if (_mNone != null) _mNone.Click -= handler; _mNone = value; if (_mNone != null) _mNone.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mInvert { get { return _mInvert; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(InvertMarks); if (_mInvert != null) _mInvert.Click -= handler; _mInvert = value; if (_mInvert != null) _mInvert.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator Separator1 { get { return markSeparator1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { markSeparator1 = value; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mMarkAllDupes { get { return _mMarkAllDupes; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(MarkAllDupes); if (_mMarkAllDupes != null) _mMarkAllDupes.Click -= handler; _mMarkAllDupes = value; if (_mMarkAllDupes != null) _mMarkAllDupes.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator Separator2 { get { return markSeparator2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { markSeparator2 = value; } }

        /// <summary>
        /// The date, size, location, music and file-name submenus all share UpdateMarkLabels on
        /// DropDownOpened. It relabels the shared mark items from the sender and stores the
        /// sender's key in mMark1.Tag, which the click handlers read. Opening the drop-down is what
        /// primes that key, so a click never comes before it.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mSelByDate { get { return _mSelByDate; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(UpdateMarkLabels); if (_mSelByDate != null) _mSelByDate.DropDownOpened -= handler; _mSelByDate = value; if (_mSelByDate != null) _mSelByDate.DropDownOpened += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mSelBySize { get { return _mSelBySize; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(UpdateMarkLabels); if (_mSelBySize != null) _mSelBySize.DropDownOpened -= handler; _mSelBySize = value; if (_mSelBySize != null) _mSelBySize.DropDownOpened += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mSelByLocation { get { return _mSelByLocation; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(UpdateMarkLabels); if (_mSelByLocation != null) _mSelByLocation.DropDownOpened -= handler; _mSelByLocation = value; if (_mSelByLocation != null) _mSelByLocation.DropDownOpened += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mSelByMusic { get { return _mSelByMusic; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(UpdateMarkLabels); if (_mSelByMusic != null) _mSelByMusic.DropDownOpened -= handler; _mSelByMusic = value; if (_mSelByMusic != null) _mSelByMusic.DropDownOpened += handler; } }

        /// <summary>
        /// mMark1, mMark2, mPathMark3 and mPathMark4 share MarkBySortOrder. The handler tells them
        /// apart only by a value read from the sender, so any item hooked here needs that value
        /// set.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mMark1 { get { return _mMark1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(MarkBySortOrder); if (_mMark1 != null) _mMark1.Click -= handler; _mMark1 = value; if (_mMark1 != null) _mMark1.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mMark2 { get { return _mMark2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(MarkBySortOrder); if (_mMark2 != null) _mMark2.Click -= handler; _mMark2 = value; if (_mMark2 != null) _mMark2.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator Separator3 { get { return markSeparator3; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { markSeparator3 = value; } }

        internal virtual System.Windows.Forms.ToolStripSeparator ProtectSeparator { get { return _ProtectSeparator; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _ProtectSeparator = value; } }

        /// <summary>
        /// This hooks DropDownOpened, not Click, so PrepareMarkSelectionMenu runs each time the
        /// submenu is shown, before any child item can be clicked.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mUnprotect { get { return _mUnprotect; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(PrepareMarkSelectionMenu); if (_mUnprotect != null) _mUnprotect.DropDownOpened -= handler; _mUnprotect = value; if (_mUnprotect != null) _mUnprotect.DropDownOpened += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mUnprotectSel { get { return _mUnprotectSel; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ApplyGridMarks); if (_mUnprotectSel != null) _mUnprotectSel.Click -= handler; _mUnprotectSel = value; if (_mUnprotectSel != null) _mUnprotectSel.Click += handler; } }

        internal virtual System.Windows.Forms.ContextMenuStrip ctxExport { get { return _ctxExport; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _ctxExport = value; } }

        /// <summary>
        /// All three export items share OnExportClick, which has to tell the format from the
        /// sender.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mExportCSV { get { return _mExportCSV; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(OnExportClick); if (_mExportCSV != null) _mExportCSV.Click -= handler; _mExportCSV = value; if (_mExportCSV != null) _mExportCSV.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mExportHTML { get { return _mExportHTML; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(OnExportClick); if (_mExportHTML != null) _mExportHTML.Click -= handler; _mExportHTML = value; if (_mExportHTML != null) _mExportHTML.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mExportXML { get { return _mExportXML; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(OnExportClick); if (_mExportXML != null) _mExportXML.Click -= handler; _mExportXML = value; if (_mExportXML != null) _mExportXML.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripDropDownButton mExport { get { return _mExport; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _mExport = value; } }

        internal virtual ComboControls.FilterComboBox cmbFilter { get { return _cmbFilter; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ApplyFilter); if (_cmbFilter != null) _cmbFilter.SelectedIndexChanged -= handler; _cmbFilter = value; if (_cmbFilter != null) _cmbFilter.SelectedIndexChanged += handler; } }

        internal virtual System.Windows.Forms.Label lblFilter { get { return _lblFilter; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _lblFilter = value; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mEditLang { get { return _mEditLang; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ShowLanguageEditor); if (_mEditLang != null) _mEditLang.Click -= handler; _mEditLang = value; if (_mEditLang != null) _mEditLang.Click += handler; } }

        internal virtual System.Windows.Forms.TableLayoutPanel TableLayoutPanel2 { get { return _TableLayoutPanel2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _TableLayoutPanel2 = value; } }

        /// <summary>
        /// Both grid events move together, so ShowSelection and UpdatePreview stay subscribed to
        /// exactly one grid after a swap.
        /// </summary>
        internal virtual GridControls.ResultsGridControl Grid1 { get { return _Grid1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { GridControls.ResultsGridControl.SummaryChangedHandler handler = new GridControls.ResultsGridControl.SummaryChangedHandler(ShowSelection); GridControls.ResultsGridControl.PathActivatedHandler handler1 = new GridControls.ResultsGridControl.PathActivatedHandler(UpdatePreview); if (_Grid1 != null) { _Grid1.SummaryChanged -= handler; _Grid1.PathActivated -= handler1; } _Grid1 = value; if (_Grid1 != null) { _Grid1.SummaryChanged += handler; _Grid1.PathActivated += handler1; } } }

        /// <summary>
        /// Windows Forms timers raise Tick on the UI thread, so CheckForUpdate runs there.
        /// </summary>
        internal virtual System.Windows.Forms.Timer chkUpdateTmr { get { return _chkUpdateTmr; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(CheckForUpdate); if (_chkUpdateTmr != null) _chkUpdateTmr.Tick -= handler; _chkUpdateTmr = value; if (_chkUpdateTmr != null) _chkUpdateTmr.Tick += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mSelLocation { get { return _mSelLocation; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(OpenLocationDialog); if (_mSelLocation != null) _mSelLocation.Click -= handler; _mSelLocation = value; if (_mSelLocation != null) _mSelLocation.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mPathMark3 { get { return _mPathMark3; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(MarkBySortOrder); if (_mPathMark3 != null) _mPathMark3.Click -= handler; _mPathMark3 = value; if (_mPathMark3 != null) _mPathMark3.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mPathMark4 { get { return _mPathMark4; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(MarkBySortOrder); if (_mPathMark4 != null) _mPathMark4.Click -= handler; _mPathMark4 = value; if (_mPathMark4 != null) _mPathMark4.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator LocationSeparator1 { get { return _LocationSeparator1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _LocationSeparator1 = value; } }

        /// <summary>
        /// mPathMark1 and mPathMark2 go to ApplyMarkAction, unlike mPathMark3 and mPathMark4 in the
        /// same menu, which go to MarkBySortOrder.
        /// </summary>
        internal virtual System.Windows.Forms.ToolStripMenuItem mPathMark1 { get { return _mPathMark1; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ApplyMarkAction); if (_mPathMark1 != null) _mPathMark1.Click -= handler; _mPathMark1 = value; if (_mPathMark1 != null) _mPathMark1.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mPathMark2 { get { return _mPathMark2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ApplyMarkAction); if (_mPathMark2 != null) _mPathMark2.Click -= handler; _mPathMark2 = value; if (_mPathMark2 != null) _mPathMark2.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator LocationSeparator2 { get { return _LocationSeparator2; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _LocationSeparator2 = value; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mSelByFileName { get { return _mSelByFileName; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(UpdateMarkLabels); if (_mSelByFileName != null) _mSelByFileName.DropDownOpened -= handler; _mSelByFileName = value; if (_mSelByFileName != null) _mSelByFileName.DropDownOpened += handler; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mTools { get { return _mTools; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _mTools = value; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mHash { get { return _mHash; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ShowHashDialog); if (_mHash != null) _mHash.Click -= handler; _mHash = value; if (_mHash != null) _mHash.Click += handler; } }

        internal virtual System.Windows.Forms.ToolStripSeparator ToolsSeparator { get { return _mtSep; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _mtSep = value; } }

        internal virtual System.Windows.Forms.ToolStripMenuItem mFindEmpty { get { return _mFindEmpty; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(ShowFindEmptyDialog); if (_mFindEmpty != null) _mFindEmpty.Click -= handler; _mFindEmpty = value; if (_mFindEmpty != null) _mFindEmpty.Click += handler; } }

        internal virtual System.Windows.Forms.Label lblDrag { get { return _lblDrag; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { _lblDrag = value; } }

        private System.Windows.Forms.Timer vTimer { get { return _vTimer; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.EventHandler handler = new System.EventHandler(RefreshStatusDisplay); if (_vTimer != null) _vTimer.Tick -= handler; _vTimer = value; if (_vTimer != null) _vTimer.Tick += handler; } }

        /// <summary>
        /// When the download is started from the UI thread, WebClient raises
        /// DownloadStringCompleted through the captured synchronization context.
        /// </summary>
        private System.Net.WebClient UpdateInfo { get { return _UpdateInfo; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.Net.DownloadStringCompletedEventHandler handler = new System.Net.DownloadStringCompletedEventHandler(OnUpdateInfoDownloaded); if (_UpdateInfo != null) _UpdateInfo.DownloadStringCompleted -= handler; _UpdateInfo = value; if (_UpdateInfo != null) _UpdateInfo.DownloadStringCompleted += handler; } }

        /// <summary>
        /// ScanCompleted is wired to StartSearch, so a finished scan moves straight into the
        /// search. Replacing DScan during a scan cuts both the progress updates and that hand-off
        /// from the old scanner.
        /// </summary>
        private FileSearch.FileScanner2 DScan { get { return _DScan; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { FileSearch.FileScanner2.ProgressHandler handler = new FileSearch.FileScanner2.ProgressHandler(UpdateStatus); FileSearch.FileScanner2.ScanCompletedHandler handler1 = new FileSearch.FileScanner2.ScanCompletedHandler(StartSearch); if (_DScan != null) { _DScan.ProgressChanged -= handler; _DScan.ScanCompleted -= handler1; } _DScan = value; if (_DScan != null) { _DScan.ProgressChanged += handler; _DScan.ScanCompleted += handler1; } } }

        /// <summary>
        /// DoSearchWork runs on a thread-pool thread. RunWorkerCompleted, and so ShowSearchResults,
        /// is raised on the UI context when RunWorkerAsync was called from the UI thread.
        /// </summary>
        private System.ComponentModel.BackgroundWorker ScanWorker { get { return _bkgwrk; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set { System.ComponentModel.DoWorkEventHandler handler = new System.ComponentModel.DoWorkEventHandler(DoSearchWork); System.ComponentModel.RunWorkerCompletedEventHandler handler1 = new System.ComponentModel.RunWorkerCompletedEventHandler(ShowSearchResults); if (_bkgwrk != null) { _bkgwrk.DoWork -= handler; _bkgwrk.RunWorkerCompleted -= handler1; } _bkgwrk = value; if (_bkgwrk != null) { _bkgwrk.DoWork += handler; _bkgwrk.RunWorkerCompleted += handler1; } } }
    }
}

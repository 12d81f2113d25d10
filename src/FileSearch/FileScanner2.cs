/*
 * Scans a list of locations in the background and appends the matching file entries to the shared
 * AppState.FilesDB. StartScan normalises and sorts the locations, drops any whose path starts with
 * an earlier kept path, and then starts the worker and the progress timer. For each location that
 * is not excluded, the worker runs one of three passes: a folder-tree pass, an empty-item pass, or
 * a file pass over either the cloud list or a local folder, followed by mask filters. The worker
 * overwrites MinSize, MaxSize, StartDate and EndDate for each location, and ScanCloudFiles reads
 * them. When the worker finishes, the timer stops, a final progress text is sent and ScanCompleted
 * is raised.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using FileScanner;
using NativeStructs;
using FileEntry = DupeModels.FileEntry;
using StringTable = AppSupport.StringTable;

namespace FileSearch {
    public partial class FileScanner2 {
        public delegate void ProgressHandler(ref string Status);
        public delegate void ScanCompletedHandler();
        private NativeFindData findData;
        /// <summary>
        /// In DoWork, the constructor defaults mean something: a Mask equal to entry 900 means no
        /// include filter, and a StartDate equal to entry 1952 means the location has no date
        /// bounds of its own.
        /// </summary>
        public class LocationInfo {
            public string Path;
            public string Mask;
            public long MinSize;
            public long MaxSize;
            public string StartDate;
            public string EndDate;
            public string PathID;
            public LocationInfo() {
                Mask = StringTable.GetString(900);
                StartDate = StringTable.GetString(1952);
            }
        }
        private List<FileEntry> LocalFileDB;
        public bool ScanFolders;
        public bool ScanEmptyFiles;
        public bool ScanEmptyItems;
        public List<LocationInfo> Locations;

        public bool SubFolders;

        public List<string> ExFolders;
        public bool HiddenFiles;
        public bool ProtectSystemFiles;
        public string ExFileMask;

        /// <summary>
        /// None turns off the date check in ScanCloudFiles, and any other value turns it on.
        /// </summary>
        public enum DateFilterMode : int {
            None,
            Modified,
            Created,
            Accessed
        }
        public DateFilterMode DateOption;

        public DateTime StartDate;
        public DateTime EndDate = DateTime.MaxValue;
        public long MinSize;
        public long MaxSize;
        public bool CancelScan;
        [AccessedThroughProperty("bw")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BackgroundWorker _bw;

        /// <summary>
        /// Setting the worker moves the DoWork and RunWorkerCompleted handlers from the old
        /// instance to the new one, so only the current worker drives a scan.
        /// </summary>
        private BackgroundWorker bw {
            get {
                return _bw;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                DoWorkEventHandler doWorkHandler = bw_DoWork;
                RunWorkerCompletedEventHandler completedHandler = bw_RunWorkerCompleted;
                BackgroundWorker worker = _bw;
                if (worker != null) {
                    worker.DoWork -= doWorkHandler;
                    worker.RunWorkerCompleted -= completedHandler;
                }
                _bw = value;
                worker = _bw;
                if (worker != null) {
                    worker.DoWork += doWorkHandler;
                    worker.RunWorkerCompleted += completedHandler;
                }
            }
        }

        [AccessedThroughProperty("vTimer")]
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private System.Windows.Forms.Timer _vTimer;

        private System.Windows.Forms.Timer vTimer {
            get {
                return _vTimer;
            }
        }

        /// <summary>
        /// Lock-free add: the handler reads the delegate, builds the combined one, and swaps it in
        /// only if no other thread changed the delegate in the meantime; otherwise it retries with
        /// the newer value.
        /// </summary>
        public event ProgressHandler ProgressChanged {
            add {
                ProgressHandler handler = ProgressReportEvent;
                ProgressHandler previous;
                do {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref ProgressReportEvent, (previous + value), previous);
                }
                while ((object)handler != previous);
            }
            // Removal uses the same compare-exchange retry loop as add.
            remove {
                ProgressHandler handler = ProgressReportEvent;
                ProgressHandler previous;
                do {
                    previous = handler;
                    handler = Interlocked.CompareExchange<ProgressHandler>(ref ProgressReportEvent, previous - value, previous);
                }
                while ((object)handler != previous);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ProgressHandler ProgressReportEvent;

        public event ScanCompletedHandler ScanCompleted {
            add {
                ScanCompletedHandler handler = ScanCompletedEvent;
                ScanCompletedHandler previous;
                do {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref ScanCompletedEvent, (previous + value), previous);
                }
                while ((object)handler != previous);
            }
            remove {
                ScanCompletedHandler handler = ScanCompletedEvent;
                ScanCompletedHandler previous;
                do {
                    previous = handler;
                    handler = Interlocked.CompareExchange(ref ScanCompletedEvent, (previous - value), previous);
                }
                while ((object)handler != previous);
            }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ScanCompletedHandler ScanCompletedEvent;
        private string FileExt;
        private long FileSize;

        private DateTime FileDateTime;
        private string Status;
        private List<string> SystemFolders;

        /// <summary>
        /// Shows a message and returns when there are no locations; otherwise it rewrites Locations
        /// in place before starting the worker.
        /// </summary>
        public void StartScan() {
            if (Locations.Count == 0) {
                Interaction.MsgBox(StringTable.GetString(4260), MsgBoxStyle.OkOnly, StringTable.GetString(712));
                return;
            }
            int lastIndex = Locations.Count - 1;
            int index = 0;
            while (true) {
                if (index > lastIndex) {
                    break;
                }
                // Makes each Path end with the text of entry 2264, so that the prefix tests below
                // and in ScanCloudFiles match whole leading segments.
                if (Operators.CompareString(Conversions.ToString(Enumerable.Last(Locations[index].Path)), StringTable.GetString(2264), false) != 0) {
                    Locations[index].Path += StringTable.GetString(2264);
                }
                checked {
                    index++;
                }
            }
            // Sorting puts every path right after any shorter path it starts with, so each nested
            // path sits next to its parent.
            List<LocationInfo> sorted = Locations.OrderBy((LocationInfo location) => location.Path).ToList();
            int position = 0;
            try {
                do {
                    // Removes each following path whose leading characters equal the current path.
                    // For sorted [A, A+x, C], position 0 removes A+x, then C does not match and
                    // the loop stops. With a single location, or once a removal leaves no next
                    // entry, the index past the end throws, and the catch ends the pass with the
                    // list as it stands.
                    while (Operators.CompareString(sorted[position].Path, Strings.Mid(sorted[position + 1].Path, 1, sorted[position].Path.Length), false) == 0) {
                        sorted.RemoveAt(position + 1);
                    }
                    checked {
                        position++;
                    }
                }
                while (position != sorted.Count - 1);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
            Locations.Clear();
            Locations.AddRange(sorted);
            // Folder mode is on only when SearchFor equals entry 1700 and the main form's opt1
            // option is checked.
            ScanFolders = Operators.CompareString(AppState.SearchFor, StringTable.GetString(1700), false) == 0 & AppForms.frmMain.CtlList1.opt1.Checked;
            // The timer is started before the worker, so ticks report Status while the scan runs.
            vTimer.Enabled = true;
            bw.RunWorkerAsync();
        }

        private void bw_DoWork(object sender, DoWorkEventArgs e) {
            // These are the bounds set before the scan. They are captured once, so a location's
            // dates do not carry over to the next location.
            DateTime startDate = StartDate, endDate = EndDate;
            foreach (LocationInfo item in Locations) {
                // Excluded folders are matched against the lower-cased path, exactly as it appears
                // in ExFolders.
                if (!ExFolders.Contains(Strings.LCase(item.Path))) {
                    // Folder mode takes priority over empty-item mode, and both skip the size,
                    // date and mask filtering below.
                    if (ScanFolders) {
                        ScanFolderTree(ref item.Path);
                    } else if (ScanEmptyItems) {
                        FindEmptyItems(ref item.Path);
                    } else {
                        // These are stored in the shared fields because ScanCloudFiles reads them
                        // instead of taking parameters.
                        MinSize = item.MinSize;
                        MaxSize = item.MaxSize;
                        // The date bounds are the location's own only when StartDate differs from
                        // the default text. Otherwise, or when parsing fails, the bounds the
                        // caller set before the scan (open by default) apply.
                        StartDate = startDate;
                        EndDate = endDate;
                        try {
                            if (Operators.CompareString(item.StartDate, StringTable.GetString(1952), false) != 0) {
                                StartDate = Conversions.ToDate(item.StartDate);
                                EndDate = Conversions.ToDate(item.EndDate);
                            }
                        } catch (Exception ex) {
                            ProjectData.SetProjectError(ex);
                            ProjectData.ClearProjectError();
                        }
                        // Each location starts with a new list, so the mask filters below affect
                        // only this location's results.
                        LocalFileDB = new List<FileEntry>();
                        string searchFor = AppState.SearchFor;
                        // Cloud files are used when SearchFor equals entry 1092 or 1096; any other
                        // value scans the local folder.
                        if (Operators.CompareString(searchFor, StringTable.GetString(1092), false) == 0 || Operators.CompareString(searchFor, StringTable.GetString(1096), false) == 0) {
                            ScanCloudFiles(item.Path);
                        } else {
                            ScanLocalFolder(ref item.Path);
                        }
                        // The include mask is applied only when it is non-blank and differs from
                        // the default entry 900.
                        if (Strings.Len(Strings.Trim(item.Mask)) > 0 && Operators.CompareString(item.Mask, StringTable.GetString(900), false) != 0) {
                            LocalFileDB.RemoveAll((FileEntry X) => !MatchesMask(item.Mask, X.FileName));
                        }
                        if (Strings.Len(Strings.Trim(ExFileMask)) > 0) {
                            LocalFileDB.RemoveAll((FileEntry X) => MatchesMask(ExFileMask, X.FileName));
                        }
                        if (ProtectSystemFiles) {
                            // The protected-file patterns come from entry 4288 and are removed the
                            // same way as the user's exclude mask.
                            LocalFileDB.RemoveAll((FileEntry X) => MatchesMask(StringTable.GetString(4288), X.FileName));
                        }
                        AppState.FilesDB.AddRange(LocalFileDB);
                        LocalFileDB.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Runs after DoWork. The timer is turned off first, so no tick report follows the final
        /// "done" text from entry 4264.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            vTimer.Enabled = false;
            // The delegate is read once into a local, so the null check and the call use the same
            // value.
            ProgressHandler progressHandler = ProgressReportEvent;
            if (progressHandler != null) {
                string doneText = StringTable.GetString(4264);
                progressHandler(ref doneText);
            }
            ScanCompletedEvent?.Invoke();
        }

        /// <summary>
        /// Selects the cloud entries whose path starts with the location path, ignoring case,
        /// ordered by file name, and copies each one that passes the filters into LocalFileDB.
        /// </summary>
        private void ScanCloudFiles(string path) {
            try {
                if (Operators.CompareString(Conversions.ToString(Enumerable.Last(path)), StringTable.GetString(2264), false) != 0) {
                    path += StringTable.GetString(2264);
                }
                foreach (FileEntry item in from X in AppState.CloudFileList.OrderBy((FileEntry entry) => entry.FileName)
                                           where Operators.CompareString(Strings.Mid(X.Path.ToLower(), 1, Strings.Len(path)), path.ToLower(), false) == 0
                                           select X) {
                    // A MinSize or MaxSize of zero or less means that side of the size range is
                    // open.
                    if (MinSize > 0 && item.FileSize < MinSize) {
                        continue;
                    }

                    if (MaxSize > 0 && item.FileSize > MaxSize) {
                        continue;
                    }

                    // Dates are compared as text in the format of entry 4272, so the order follows
                    // that text. Entries before StartDate or after EndDate are skipped.
                    if (DateOption != DateFilterMode.None && (Operators.CompareString(item.DateTime.ToString(StringTable.GetString(4272)), StartDate.ToString(StringTable.GetString(4272)), false) < 0 || Operators.CompareString(item.DateTime.ToString(StringTable.GetString(4272)), EndDate.ToString(StringTable.GetString(4272)), false) > 0)) {
                        continue;
                    }

                    LocalFileDB.Add(new FileEntry {
                        FileName = item.FileName,
                        FileSize = item.FileSize,
                        DateTime = item.DateTime,
                        Path = item.Path,
                        FileHASH = item.FileHASH,
                        FileID = item.FileID,
                        Title = item.Title
                    });
                }
                if (ExFolders.Count > 0) {
                    LocalFileDB.RemoveAll((FileEntry X) => IsExcludedPath(X.Path));
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly, StringTable.GetString(4284));
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Reads one byte at a time and stops at the first non-zero byte. A file made only of zero
        /// bytes, or of no bytes at all, counts as empty.
        /// </summary>
        private bool IsFileEmpty(string path) {
            bool result = true;
            FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);
            while (true) {
                int value = fileStream.ReadByte();
                if (value > 0) {
                    result = false;
                    break;
                }
                if (value == -1)
                    break;
            }
            fileStream.Close();
            return result;
        }

        /// <summary>
        /// The mask is a list of Like patterns separated by entry 3768. When no separator is
        /// present, one is appended, so Split still yields the mask as the first pattern. The extra
        /// empty pattern matches only an empty name.
        /// </summary>
        private bool MatchesMask(string mask, string fileName) {
            bool result = false;
            if (Strings.InStr(mask, StringTable.GetString(3768)) == 0)
                mask += StringTable.GetString(3768);
            string[] patterns = Strings.Split(mask, StringTable.GetString(3768));
            for (int i = 0; i < patterns.Length; i = checked(i + 1)) {
                string pattern = patterns[i];
                // Only the file name is lower-cased, and Binary compare is case-sensitive, so a
                // pattern with capitals does not match.
                if (LikeOperator.LikeString(fileName.ToLower(), pattern, CompareMethod.Binary)) {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// True when the path starts with any excluded folder. Each folder gets the entry 2264
        /// ending if it lacks one, so a folder matches only whole leading segments.
        /// </summary>
        private bool IsExcludedPath(string path) {
            using (List<string>.Enumerator enumerator = ExFolders.GetEnumerator()) {
                while (enumerator.MoveNext()) {
                    string current = enumerator.Current;
                    if (Operators.CompareString(Conversions.ToString(Enumerable.Last(current)), StringTable.GetString(2264), false) != 0) {
                        current += StringTable.GetString(2264);
                    }
                    // The path is lower-cased, but the folder entry is compared as stored.
                    if (Operators.CompareString(Strings.Mid(path.ToLower(), 1, Strings.Len(current)), current, false) == 0) {
                        return true;
                    }
                }
            }
            return false;
        }

        private string GetExtension(string fileName) {
            // Finds the last occurrence of entry 4092. If it occurs at 1-based position p, the
            // result is the text from p+1 on; with no occurrence, the result is empty.
            int position = Strings.InStrRev(fileName, StringTable.GetString(4092), -1);
            if (position == 0) {
                return "";
            }
            return Strings.Mid(fileName, checked(position + 1));
        }

        /// <summary>
        /// Joins two 32-bit halves held in longs. A negative low is taken as unsigned by adding
        /// 2^32, and high adds high*2^32. For example, high=1 and low=-1 gives 4294967295 +
        /// 4294967296 = 8589934591. Decimal is used so the arithmetic does not overflow before the
        /// final conversion.
        /// </summary>
        private long CombineSize(long high, long low) {
            long result = low;
            if (low < 0) {
                result = Convert.ToInt64(Convert.ToDecimal(result) + new decimal(65536) * new decimal(65536));
            }
            if (high > 0) {
                result = Convert.ToInt64(Convert.ToDecimal(result) + Convert.ToDecimal(high) * new decimal(65536) * new decimal(65536));
            }
            return result;
        }

        /// <summary>
        /// Converts a FILETIME split into two halves to local time. Values that
        /// DateTime.FromFileTime rejects yield 1 January 1900.
        /// </summary>
        private static DateTime FileTimeToDate(uint high, uint low) {
            try {
                long fileTime = MakeFileTime(high, low);
                return DateTime.FromFileTime(fileTime);
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                DateTime result = new DateTime(1900, 1, 1);
                ProjectData.ClearProjectError();
                return result;
            }
        }

        private static long MakeFileTime(uint high, uint low) {
            // The high half is shifted into the upper 32 bits and ORed with the low half; for
            // example, high=1 and low=2 gives 4294967298.
            return (long)high << 32 | low;
        }

        /// <summary>
        /// Sends the current Status text by ref, so a subscriber can read it or replace it.
        /// </summary>
        private void vTimer_Tick(object sender, EventArgs e) {
            ProgressReportEvent?.Invoke(ref Status);
        }
    }
}

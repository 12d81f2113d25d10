/*
 * Walks a folder tree with the native find calls and gathers matching files, folder names or empty
 * items into shared lists. ForEachEntry lists one folder, fills the shared findData for each entry
 * and hands the entry to a callback. That callback must read findData then, before the next find
 * call overwrites it. Each scan method first collects the subfolders and recurses only after the
 * listing's handle is closed, so one find handle is open at a time. CancelScan stops both the
 * current listing and any further descent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using FileScanner;
using Microsoft.VisualBasic.CompilerServices;
using NativeHandles;
using NativeStructs;
using FileEntry = DupeModels.FileEntry;
using StringTable = AppSupport.StringTable;

namespace FileSearch {
    /// <summary>
    /// The scan itself: walks folders with the native find calls into findData and collects what
    /// the options let through. Every path handled here ends with the separator.
    /// </summary>
    public partial class FileScanner2 {
        /// <summary>
        /// Win32 attribute bits, tested against findData.dwFileAttributes.
        /// </summary>
        private const int AttributeHidden = 0x2;
        private const int AttributeDirectory = 0x10;

        public FileScanner2() {
            Locations = new List<LocationInfo>();
            ExFolders = new List<string>();
            SubFolders = true;
            findData = new NativeFindData();
            bw = new BackgroundWorker();
            _vTimer = new System.Windows.Forms.Timer();
            _vTimer.Tick += vTimer_Tick;
        }

        /// <summary>
        /// Calls found for each entry of the folder at path other than "." and "..", with the
        /// entry's full path (folders end with the separator). Hidden entries are skipped unless
        /// HiddenFiles is set. False when the folder can't be listed.
        /// </summary>
        private bool ForEachEntry(string path, Action<string, bool> found) {
            Status = path;
            // Because path ends with the separator, path + "*" matches every entry inside the
            // folder.
            using (SafeFindHandle handle = NativeMethods.FindFirstFile(path + "*", findData)) {
                if (handle.IsInvalid) {
                    return false;
                }
                do {
                    string name = findData.cFileName;
                    bool folder = (findData.dwFileAttributes & AttributeDirectory) != 0;
                    // In a do-while, continue still runs the loop condition, so a skipped entry
                    // moves on to the next one.
                    if (name == "." || name == ".." || (!HiddenFiles && (findData.dwFileAttributes & AttributeHidden) != 0)) {
                        continue;
                    }
                    found(folder ? path + name + StringTable.GetString(2264) : path + name, folder);
                }
                while (!CancelScan && NativeMethods.FindNextFile(handle, findData));
            }
            // Also true when CancelScan cut the listing short.
            return true;
        }

        internal void ScanLocalFolder(ref string path) {
            // A ref parameter can't be used inside a lambda, so the path is copied first.
            string folderPath = path;
            var subFolders = new List<string>();
            ForEachEntry(folderPath, (fullPath, folder) => {
                if (folder) {
                    subFolders.Add(fullPath);
                    return;
                }
                long size = CombineSize(findData.nFileSizeHigh, findData.nFileSizeLow);
                // A bound of 0 or less means no bound; for example, MinSize 1024 with MaxSize 0
                // drops a 500-byte file and keeps every larger one.
                if ((MinSize > 0 && size < MinSize) || (MaxSize > 0 && size > MaxSize)) {
                    return;
                }
                DateTime written = FileTimeToDate(findData.ftLastWriteTime_dwHighDateTime, findData.ftLastWriteTime_dwLowDateTime);
                DateTime date = DateOption == DateFilterMode.Created ? FileTimeToDate(findData.ftCreationTime_dwHighDateTime, findData.ftCreationTime_dwLowDateTime)
                    : DateOption == DateFilterMode.Accessed ? FileTimeToDate(findData.ftLastAccessTime_dwHighDateTime, findData.ftLastAccessTime_dwLowDateTime) : written;
                // Only the calendar day is compared, and both ends are inclusive; whichever date
                // the filter uses, the entry stores the last write time.
                if (DateOption != DateFilterMode.None && (date.Date < StartDate.Date || date.Date > EndDate.Date)) {
                    return;
                }
                // Path is the containing folder, ending with its separator, not the file's full
                // path.
                LocalFileDB.Add(new FileEntry { FileName = findData.cFileName, Path = folderPath, FileSize = size, DateTime = written });
            });
            foreach (string subFolder in subFolders) {
                string next = subFolder;
                // Excluded folders were already listed by the parent pass; they are only kept from
                // being descended into.
                if (SubFolders && !CancelScan && !IsExcludedPath(next)) {
                    ScanLocalFolder(ref next);
                }
            }
        }

        internal void ScanFolderTree(ref string path) {
            string folderPath = path;
            var subFolders = new List<string>();
            ForEachEntry(folderPath, (fullPath, folder) => {
                // Excluded folders are neither recorded nor descended into; with SubFolders off,
                // the children of the starting folder are still recorded.
                if (folder && !IsExcludedPath(fullPath)) {
                    AppState.FilesDB.Add(new FileEntry { FileName = findData.cFileName, Path = folderPath });
                    subFolders.Add(fullPath);
                }
            });
            foreach (string subFolder in subFolders) {
                string next = subFolder;
                if (SubFolders && !CancelScan) {
                    ScanFolderTree(ref next);
                }
            }
        }

        /// <summary>
        /// Adds the empty files and folders under path to AppState.EmptyFilesDB. A folder counts
        /// as empty when it holds no entry at all.
        /// </summary>
        internal void FindEmptyItems(ref string path) {
            var subFolders = new List<string>();
            var files = new List<string>();
            bool listed = ForEachEntry(path, (fullPath, folder) => (folder ? subFolders : files).Add(fullPath));
            // A folder that can't be listed is not reported. Hidden entries skipped while
            // HiddenFiles is off are not counted, so a folder holding only such entries is
            // reported as empty.
            if (listed && subFolders.Count == 0 && files.Count == 0) {
                AppState.EmptyFilesDB.Add(new EmptyFileEntry { Path = path, IsFolder = true });
            }
            foreach (string file in files) {
                // A file whose check throws is left out, and the scan goes on with the next one.
                try {
                    if (IsFileEmpty(file)) {
                        AppState.EmptyFilesDB.Add(new EmptyFileEntry { Path = file });
                    }
                } catch (Exception ex) {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }
            }
            foreach (string subFolder in subFolders) {
                string next = subFolder;
                if (SubFolders && !CancelScan && !IsExcludedPath(next)) {
                    FindEmptyItems(ref next);
                }
            }
        }
    }
}

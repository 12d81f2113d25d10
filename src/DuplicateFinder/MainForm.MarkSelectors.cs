/*
 * Supplies small per-entry functions for LINQ queries over duplicate-file entries, plus a holder
 * that compares entry paths and names to one stored string. DelegateCache has several families of
 * members. Each family pairs a value getter (date, size, length text, bitrate, name or path
 * length) with row-state and group-id getters and a factory that wraps a key and its entries in a
 * GroupIdGrouping. Predicates on mark flag, row state and group size filter entries or groups.
 * MarkFilter keeps one comparand in PathPrefix. Its three predicates lowercase the entry's text
 * and compare it case-sensitively against that value.
 */
using DuplicateFinder;
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Forms;
using DupeModels;
using AppSupport;
using FileScanner;
using Microsoft.VisualBasic;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        internal sealed partial class DelegateCache
        {
            /// <summary>
            /// Returns FileName without case folding, so entries differing only in letter case
            /// yield different keys here. MatchesExcludedPattern and MarkFilter lowercase names
            /// before comparing.
            /// </summary>
            internal string GetFileName(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }
            internal string GetFileHash(DupeModels.FileEntry entry)
            {
                return entry.FileHASH;
            }
            /// <summary>
            /// Signature (key, entries) matches the result-selector shape of Enumerable.GroupBy. It
            /// only pairs the key with its entries and does not enumerate the group.
            /// </summary>
            internal FileNameGrouping<string, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateFileNameGrouping(string key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new FileNameGrouping<string, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal bool HasDuplicates(FileNameGrouping<string, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> grouping)
            {
                // Count may walk the whole sequence when the group is not a collection. A group of
                // one entry gives false, two or more give true.
                return System.Linq.Enumerable.Count<DupeModels.FileEntry>(grouping.Group) > 1;
            }
            internal bool MatchesExcludedPattern(DupeModels.FileEntry entry)
            {
                // The name is lowercased first and matched with a binary (case-sensitive) Like
                // comparison, so pattern letters must be lowercase to match. The non-short-circuit
                // | evaluates both patterns every time, and a match on either returns true.
                return Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(Microsoft.VisualBasic.Strings.LCase(entry.FileName), AppSupport.StringTable.GetString(4360), Microsoft.VisualBasic.CompareMethod.Binary) | Microsoft.VisualBasic.CompilerServices.LikeOperator.LikeString(Microsoft.VisualBasic.Strings.LCase(entry.FileName), AppSupport.StringTable.GetString(4364), Microsoft.VisualBasic.CompareMethod.Binary);
            }
            internal DateTime GetDateTime(DupeModels.FileEntry entry)
            {
                return entry.DateTime;
            }
            /// <summary>
            /// RowState is a raw byte code. IsDeletedRow and IsPendingRow below test specific
            /// values of it.
            /// </summary>
            internal byte GetRowState(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetFileNameLength(DupeModels.FileEntry entry)
            {
                // Strings.Len returns 0 for a null string, so a missing name counts as length 0
                // rather than throwing.
                return Microsoft.VisualBasic.Strings.Len(entry.FileName);
            }
            internal int GetGroupId(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGrouping(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            /// <summary>
            /// Returns the same field as GetDateTime. Each criterion family repeats the row-state,
            /// group-id and grouping members rather than sharing them.
            /// </summary>
            internal DateTime GetDateTimeForOldest(DupeModels.FileEntry entry)
            {
                return entry.DateTime;
            }
            internal byte GetRowStateForOldest(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForOldest(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForOldest(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            /// <summary>
            /// FileSize is a long, so size ordering is numeric across the full 64-bit range.
            /// </summary>
            internal long GetFileSizeForSmallest(DupeModels.FileEntry entry)
            {
                return entry.FileSize;
            }
            internal byte GetRowStateForSmallest(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForSmallest(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForSmallest(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal long GetFileSizeForLargest(DupeModels.FileEntry entry)
            {
                return entry.FileSize;
            }
            internal byte GetRowStateForLargest(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForLargest(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForLargest(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal string GetLength(DupeModels.FileEntry entry)
            {
                // Length is returned as text, so any ordering on it compares strings. For example,
                // "10:00" orders before "9:00" under a plain string comparison.
                return entry.Length;
            }
            internal byte GetRowStateForLength(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForLength(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForLength(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal double GetBitrateValue(DupeModels.FileEntry entry)
            {
                // Conversion.Val reads only the leading numeric part and never throws on bad text.
                // "320 kbps" gives 320, and "abc" or an empty value gives 0.
                return Microsoft.VisualBasic.Conversion.Val(entry.Bitrate);
            }
            internal byte GetRowStateForBitrate(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForBitrate(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForBitrate(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal int GetFileNameLengthForShortestName(DupeModels.FileEntry entry)
            {
                // Same measure as GetFileNameLength, with null names counting as 0.
                return Microsoft.VisualBasic.Strings.Len(entry.FileName);
            }
            internal byte GetRowStateForShortestName(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForShortestName(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForShortestName(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal int GetFileNameLengthForLongestName(DupeModels.FileEntry entry)
            {
                return Microsoft.VisualBasic.Strings.Len(entry.FileName);
            }
            internal byte GetRowStateForLongestName(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForLongestName(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForLongestName(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal int GetPathLength(DupeModels.FileEntry entry)
            {
                // Measures the full Path string. A null path yields 0, so it ranks as the
                // shortest.
                return Microsoft.VisualBasic.Strings.Len(entry.Path);
            }
            internal byte GetRowStateForShortestPath(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForShortestPath(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForShortestPath(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal int GetPathLengthForLongestPath(DupeModels.FileEntry entry)
            {
                // Identical to GetPathLength.
                return Microsoft.VisualBasic.Strings.Len(entry.Path);
            }
            internal byte GetRowStateForLongestPath(DupeModels.FileEntry entry)
            {
                return entry.RowState;
            }
            internal int GetGroupIdForLongestPath(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingForLongestPath(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal bool IsMarked(DupeModels.FileEntry entry)
            {
                // IsMarked and IsUnmarked are exact complements, so each entry passes exactly one
                // of them.
                return entry.Mark;
            }
            internal bool IsUnmarked(DupeModels.FileEntry entry)
            {
                return !entry.Mark;
            }
            internal bool IsDeletedRow(DupeModels.FileEntry entry)
            {
                // Matches row-state code 2 only. Every other code, including those accepted by
                // IsPendingRow, returns false.
                return entry.RowState == 2;
            }
            internal int GetGroupIdSlot(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingSlot(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
            internal bool HasSingleMember(GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> grouping)
            {
                // Complement of HasDuplicates: groups of zero or one entry return true.
                return System.Linq.Enumerable.Count<DupeModels.FileEntry>(grouping.Group) <= 1;
            }
            internal bool IsPendingRow(DupeModels.FileEntry entry)
            {
                // Accepts row-state codes 0, 1 and 4. The non-short-circuit | tests all three
                // comparisons, which is harmless because each only reads a field. Code 2 is
                // excluded and is handled by IsDeletedRow.
                return entry.RowState == 0 | entry.RowState == 4 | entry.RowState == 1;
            }
            internal int GetGroupIdSpare(DupeModels.FileEntry entry)
            {
                return entry.Grp;
            }
            internal GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>> CreateGroupIdGroupingSpare(int key, System.Collections.Generic.IEnumerable<DupeModels.FileEntry> group)
            {
                return new GroupIdGrouping<int, System.Collections.Generic.IEnumerable<DupeModels.FileEntry>>(key, group);
            }
        }

        /// <summary>
        /// Holds one lowercase comparand and exposes predicates that test entries against it. The
        /// predicates read the shared field at call time, so changing PathPrefix changes the result
        /// of every later call.
        /// </summary>
        internal sealed class MarkFilter
        {
            /// <summary>
            /// Used as a full path, a path prefix or a bare file name, depending on which predicate
            /// is called. It must be lowercase to match, because each predicate lowercases only the
            /// entry side before a binary comparison.
            /// </summary>
            public string PathPrefix;
            /// <summary>
            /// Copies PathPrefix from another instance. A null argument leaves PathPrefix null, and
            /// PathStartsWith then throws on PathPrefix.Length until a value is set.
            /// </summary>
            public MarkFilter(MainForm.MarkFilter other)
            {
                if (other != null)
                {
                    PathPrefix = other.PathPrefix;
                }
            }
            internal bool PathEquals(DupeModels.FileEntry entry)
            {
                // Case-sensitive binary comparison (false means not text compare) of the
                // lowercased path against PathPrefix. Equality requires the whole path to match,
                // not just its start.
                return Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.LCase(entry.Path), PathPrefix, false) == 0;
            }
            internal bool PathStartsWith(DupeModels.FileEntry entry)
            {
                // Takes the first PathPrefix.Length characters, lowercases them and compares. For
                // example, path "C:\Music\a.mp3" with PathPrefix "c:\music" takes "C:\Music",
                // lowercases it to "c:\music" and matches. Mid returns the whole string when the
                // path is shorter than the prefix, so such paths fail unless they equal it
                // exactly.
                return Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.LCase(Microsoft.VisualBasic.Strings.Mid(entry.Path, 1, PathPrefix.Length)), PathPrefix, false) == 0;
            }
            internal bool FileNameEquals(DupeModels.FileEntry entry)
            {
                // FileName is first passed through AppState.GetFileNameFromPath and then
                // lowercased. The result must equal PathPrefix entirely, so here the field holds a
                // name rather than a prefix.
                return Microsoft.VisualBasic.CompilerServices.Operators.CompareString(Microsoft.VisualBasic.Strings.LCase(FileScanner.AppState.GetFileNameFromPath(entry.FileName)), PathPrefix, false) == 0;
            }
        }
    }
}

using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace DuplicateFinder
{
    public partial class MainForm : Forms.FormBase
    {
        [Serializable]
        internal sealed partial class DelegateCache
        {
            public static readonly MainForm.DelegateCache Instance;

            public static Func<DupeModels.FileEntry, string> SortItemSelector;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileGroup<string, IEnumerable<DupeModels.FileEntry>>> StringGroupMaker1;

            public static Func<FileGroup<string, IEnumerable<DupeModels.FileEntry>>, bool> StringGroupFilter1;

            public static Func<DupeModels.FileEntry, string> FileNameSelector1;

            public static Func<DupeModels.FileEntry, string> FileHashSelector1;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>> StringBucketMaker1;

            public static Func<FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>, bool> StringBucketFilter1;

            public static Func<DupeModels.FileEntry, string> FileNameSelector2;

            public static Func<DupeModels.FileEntry, string> FileNameSelector3;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileGroup<string, IEnumerable<DupeModels.FileEntry>>> SortItemGroupMaker;

            public static Func<FileGroup<string, IEnumerable<DupeModels.FileEntry>>, bool> SortItemGroupFilter;

            public static Predicate<DupeModels.FileEntry> ItemPredicate1;

            public static Predicate<DupeModels.FileEntry> ItemPredicate2;

            public static Predicate<DupeModels.FileEntry> ItemPredicate3;

            public static Predicate<DupeModels.FileEntry> ItemPredicate4;

            public static Func<DupeModels.FileEntry, string> FileNameSelector4;

            public static Func<DupeModels.FileEntry, string> FileNameSelector5;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileGroup<string, IEnumerable<DupeModels.FileEntry>>> StringGroupMaker2;

            public static Func<FileGroup<string, IEnumerable<DupeModels.FileEntry>>, bool> StringGroupFilter2;

            public static Predicate<DupeModels.FileEntry> ItemPredicate5;

            public static Func<DupeModels.FileEntry, string> FileNameSelector6;

            public static Func<DupeModels.FileEntry, string> FileNameSelector7;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>> StringBucketMaker2;

            public static Func<FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>, bool> StringBucketFilter2;

            public static Func<DupeModels.FileEntry, string> FileNameSelector8;

            public static Func<DupeModels.FileEntry, string> FileNameSelector9;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileGroup<string, IEnumerable<DupeModels.FileEntry>>> StringGroupMaker3;

            public static Func<FileGroup<string, IEnumerable<DupeModels.FileEntry>>, bool> StringGroupFilter3;

            public static Func<DupeModels.FileEntry, long> FileSizeSelector1;

            public static Func<IGrouping<long, DupeModels.FileEntry>, bool> SizeGroupFilter1;

            public static Func<IGrouping<long, DupeModels.FileEntry>, IEnumerable<DupeModels.FileEntry>> SizeGroupFlatten;

            public static Func<DupeModels.FileEntry, string> FileNameSelector10;

            public static Func<DupeModels.FileEntry, long> FileSizeSelector2;

            public static Func<long, IEnumerable<DupeModels.FileEntry>, LongKeyGroup<long, IEnumerable<DupeModels.FileEntry>>> SizeGroupMaker;

            public static Func<LongKeyGroup<long, IEnumerable<DupeModels.FileEntry>>, bool> SizeGroupFilter2;

            public static Func<DupeModels.FileEntry, string> FileNameSelector11;

            public static Func<IGrouping<string, DupeModels.FileEntry>, bool> HashGroupFilter;

            public static Func<IGrouping<string, DupeModels.FileEntry>, IEnumerable<DupeModels.FileEntry>> HashGroupFlatten;

            public static Func<DupeModels.FileEntry, string> FileNameSelector12;

            public static Func<DupeModels.FileEntry, long> FileSizeSelector3;

            public static Func<DupeModels.FileEntry, string> FileNameSelector13;

            public static Func<DupeModels.FileEntry, string> FileNameSelector14;

            public static Func<string, IEnumerable<DupeModels.FileEntry>, FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>> StringBucketMaker3;

            public static Func<FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>, bool> StringBucketFilter3;

            public static Func<DupeModels.FileEntry, bool> ExcludedPatternPredicate;

            public static Func<DupeModels.FileEntry, DateTime> DateSelector1;

            public static Func<DupeModels.FileEntry, byte> ByteSelector1;

            public static Func<DupeModels.FileEntry, int> IntSelector1;

            public static Func<DupeModels.FileEntry, int> IntSelector2;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker1;

            public static Func<DupeModels.FileEntry, DateTime> DateSelector2;

            public static Func<DupeModels.FileEntry, byte> ByteSelector2;

            public static Func<DupeModels.FileEntry, int> IntSelector3;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker2;

            public static Func<DupeModels.FileEntry, long> LongSelector4;

            public static Func<DupeModels.FileEntry, byte> ByteSelector3;

            public static Func<DupeModels.FileEntry, int> IntSelector4;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker3;

            public static Func<DupeModels.FileEntry, long> LongSelector5;

            public static Func<DupeModels.FileEntry, byte> ByteSelector4;

            public static Func<DupeModels.FileEntry, int> IntSelector5;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker4;

            public static Func<DupeModels.FileEntry, string> FileNameSelector15;

            public static Func<DupeModels.FileEntry, byte> ByteSelector5;

            public static Func<DupeModels.FileEntry, int> IntSelector6;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker5;

            public static Func<DupeModels.FileEntry, double> DoubleSelector1;

            public static Func<DupeModels.FileEntry, byte> ByteSelector6;

            public static Func<DupeModels.FileEntry, int> IntSelector7;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker6;

            public static Func<DupeModels.FileEntry, int> IntSelector8;

            public static Func<DupeModels.FileEntry, byte> ByteSelector7;

            public static Func<DupeModels.FileEntry, int> IntSelector9;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker7;

            public static Func<DupeModels.FileEntry, int> IntSelector10;

            public static Func<DupeModels.FileEntry, byte> ByteSelector8;

            public static Func<DupeModels.FileEntry, int> IntSelector11;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker8;

            public static Func<DupeModels.FileEntry, int> IntSelector12;

            public static Func<DupeModels.FileEntry, byte> ByteSelector9;

            public static Func<DupeModels.FileEntry, int> IntSelector13;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker9;

            public static Func<DupeModels.FileEntry, int> IntSelector14;

            public static Func<DupeModels.FileEntry, byte> ByteSelector10;

            public static Func<DupeModels.FileEntry, int> IntSelector15;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker10;

            public static Func<DupeModels.FileEntry, bool> MediaFilePredicate1;

            public static Func<DupeModels.FileEntry, bool> MediaFilePredicate2;

            public static Func<DupeModels.FileEntry, bool> MediaFilePredicate3;

            public static Func<DupeModels.FileEntry, int> IntSelector16;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker11;

            public static Func<GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>, bool> IntGroupFilter1;

            public static Func<DupeModels.FileEntry, bool> MediaFilePredicate4;

            public static Func<DupeModels.FileEntry, int> IntSelector17;

            public static Func<int, IEnumerable<DupeModels.FileEntry>, GroupIdGrouping<int, IEnumerable<DupeModels.FileEntry>>> IntGroupMaker12;

            public DelegateCache()
            {
            }

            static DelegateCache()
            {
                Instance = new MainForm.DelegateCache();
            }

            internal string SelectSortItem(DupeModels.FileEntry entry)
            {
                return entry.SortItem;
            }

            internal FileGroup<string, IEnumerable<DupeModels.FileEntry>> MakeSortItemGroup(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileGroup<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateSortItemGroup(FileGroup<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal string SelectFileName(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal string SelectFileHash(DupeModels.FileEntry entry)
            {
                return entry.FileHASH;
            }

            internal FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>> MakeFileNameBucket(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateFileNameBucket(FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal string SelectFileNameKey(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal string SelectSortItemKey(DupeModels.FileEntry entry)
            {
                return entry.SortItem;
            }

            internal FileGroup<string, IEnumerable<DupeModels.FileEntry>> MakeSortItemPair(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileGroup<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateSortItemPair(FileGroup<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal bool IsTagsBlank(DupeModels.FileEntry entry)
            {
                bool titleBlank;
                if (entry.Title != null)
                {
                    titleBlank = (entry.Title.Length == 0);
                }
                else
                {
                    titleBlank = true;
                }

                bool artistBlank;
                if (entry.Artist != null)
                {
                    artistBlank = (entry.Artist.Length == 0);
                }
                else
                {
                    artistBlank = true;
                }

                bool titleAndArtistBlank = titleBlank & artistBlank;
                bool albumBlank;
                if (entry.Album != null)
                {
                    albumBlank = (entry.Album.Length == 0);
                }
                else
                {
                    albumBlank = true;
                }

                return titleAndArtistBlank & albumBlank;
            }

            internal bool IsTitleBlank(DupeModels.FileEntry entry)
            {
                bool blank;
                if (entry.Title != null)
                {
                    blank = (entry.Title.Length == 0);
                }
                else
                {
                    blank = true;
                }

                return blank;
            }

            internal bool IsArtistBlank(DupeModels.FileEntry entry)
            {
                bool blank;
                if (entry.Artist != null)
                {
                    blank = (entry.Artist.Length == 0);
                }
                else
                {
                    blank = true;
                }

                return blank;
            }

            internal bool IsAlbumBlank(DupeModels.FileEntry entry)
            {
                bool blank;
                if (entry.Album != null)
                {
                    blank = (entry.Album.Length == 0);
                }
                else
                {
                    blank = true;
                }

                return blank;
            }

            internal string SelectFileNameSource(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal string SelectSortItemSource(DupeModels.FileEntry entry)
            {
                return entry.SortItem;
            }

            internal FileGroup<string, IEnumerable<DupeModels.FileEntry>> MakeSortItemEntry(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileGroup<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateSortItemEntry(FileGroup<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal bool IsHashBlank(DupeModels.FileEntry entry)
            {
                bool blank;
                if (entry.FileHASH != null)
                {
                    blank = (entry.FileHASH.Length == 0);
                }
                else
                {
                    blank = true;
                }

                return blank;
            }

            internal string SelectFileNameItem(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal string SelectFileHashItem(DupeModels.FileEntry entry)
            {
                return entry.FileHASH;
            }

            internal FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>> MakeFileNameEntry(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateFileNameEntry(FileNameGrouping<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal string SelectFileNameRecord(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal string SelectSortItemRecord(DupeModels.FileEntry entry)
            {
                return entry.SortItem;
            }

            internal FileGroup<string, IEnumerable<DupeModels.FileEntry>> MakeSortItemRecord(string key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new FileGroup<string, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateSortItemRecord(FileGroup<string, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal long GetFileSize(DupeModels.FileEntry entry)
            {
                return entry.FileSize;
            }

            internal bool IsSingleFileSizeGroup(IGrouping<long, DupeModels.FileEntry> group)
            {
                return Enumerable.Count<DupeModels.FileEntry>(group) == 1;
            }

            internal IEnumerable<DupeModels.FileEntry> AsFileGroup(IGrouping<long, DupeModels.FileEntry> group)
            {
                return group;
            }

            internal string GetFileNameValue(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal long GetFileSizeValue(DupeModels.FileEntry entry)
            {
                return entry.FileSize;
            }

            internal LongKeyGroup<long, IEnumerable<DupeModels.FileEntry>> MakeFileSizeGroup(long key, IEnumerable<DupeModels.FileEntry> items)
            {
                return new LongKeyGroup<long, IEnumerable<DupeModels.FileEntry>>(key, items);
            }

            internal bool IsDuplicateFileSizeGroup(LongKeyGroup<long, IEnumerable<DupeModels.FileEntry>> group)
            {
                return group.Group.Count<DupeModels.FileEntry>() > 1;
            }

            internal string GetFileHashValue(DupeModels.FileEntry entry)
            {
                return entry.FileHASH;
            }

            internal bool IsSingleFileHashGroup(IGrouping<string, DupeModels.FileEntry> group)
            {
                return Enumerable.Count<DupeModels.FileEntry>(group) == 1;
            }

            internal IEnumerable<DupeModels.FileEntry> AsFileHashGroup(IGrouping<string, DupeModels.FileEntry> group)
            {
                return group;
            }

            internal string GetFileNameResult(DupeModels.FileEntry entry)
            {
                return entry.FileName;
            }

            internal long GetFileSizeResult(DupeModels.FileEntry entry)
            {
                return entry.FileSize;
            }
        }
    }
}

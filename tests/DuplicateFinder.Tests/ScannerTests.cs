/*
 * Builds small temporary folder trees and runs FileScanner2's private bw_DoWork synchronously
 * through Scan. The tests check which files land in AppState.FilesDB and which empty files and
 * folders land in AppState.EmptyFilesDB. Each scan sets the search kind and resets FilesDB first,
 * so results from one scan never mix into the next. EmptyFilesDB is reset by the test that reads
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using DupeModels;
using FileScanner;
using FileSearch;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class ScannerTests
    {
        /// <summary>
        /// Makes five files of 1, 5000, 300, 2 and 0 bytes plus an empty sub folder, and dates
        /// big.txt alone into 2020. The dot-named file is the one the hidden-file option brings in.
        /// </summary>
        private static string MakeTree()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root + "sub");
            File.WriteAllText(root + "small.txt", "1");
            File.WriteAllText(root + "big.txt", new string('x', 5000));
            File.WriteAllText(root + "photo.jpg", new string('y', 300));
            File.WriteAllText(root + ".hidden.txt", "22");
            File.WriteAllText(root + "empty.txt", "");
            File.SetLastWriteTime(root + "big.txt", new DateTime(2020, 5, 6, 7, 8, 9));
            return root;
        }

        private static List<FileEntry> Scan(FileScanner2 scanner)
        {
            AppState.SearchFor = AppSupport.StringTable.GetString(1692);
            AppState.FilesDB = new List<FileEntry>();
            // bw_DoWork is called directly with a null sender and arguments, so the scan runs on
            // the test thread and has finished when this returns.
            typeof(FileScanner2).GetMethod("bw_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scanner, new object[] { null, null });
            return AppState.FilesDB;
        }

        [Fact]
        public void ALocationIsScannedIntoFilesDbWithItsOptions()
        {
            string root = MakeTree();
            var scanner = new FileScanner2();
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root });
            List<FileEntry> files = Scan(scanner);
            // With default options the dot file is left out, the empty file is kept, and the sub
            // folder is not listed.
            Assert.Equal(new[] { "big.txt", "empty.txt", "photo.jpg", "small.txt" }, files.Select(f => f.FileName).OrderBy(n => n));
            FileEntry big = files.Single(f => f.FileName == "big.txt");
            // Path keeps the trailing slash the root was built with.
            Assert.Equal(root, big.Path);
            Assert.Equal(5000, big.FileSize);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), big.DateTime);

            scanner.HiddenFiles = true;
            Assert.Contains(Scan(scanner), f => f.FileName == ".hidden.txt");
        }

        [Fact]
        public void SizeDateAndMasksNarrowTheScan()
        {
            string root = MakeTree();
            var scanner = new FileScanner2();
            // Sizes 2 to 1000 rule out small (1), big (5000) and empty (0), and hidden files are
            // off, so no .txt file remains.
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root, MinSize = 2, MaxSize = 1000, Mask = "*.txt" });
            Assert.Empty(Scan(scanner));

            scanner.Locations[0].Mask = "*.jpg";
            // photo.jpg is 300 bytes, inside the range, so it is the only match.
            Assert.Equal("photo.jpg", Scan(scanner).Single().FileName);

            // A fresh LocationInfo drops the size and mask limits, leaving only the scanner-wide
            // exclude mask and dates.
            scanner.Locations[0] = new FileScanner2.LocationInfo { Path = root };
            scanner.ExFileMask = "*.jpg";
            scanner.DateOption = FileScanner2.DateFilterMode.Modified;
            scanner.StartDate = new DateTime(2020, 1, 1);
            scanner.EndDate = new DateTime(2020, 12, 31);
            // Only big.txt was dated into 2020; the other files keep the write time they got when
            // created, and photo.jpg is excluded by the mask anyway.
            Assert.Equal("big.txt", Scan(scanner).Single().FileName);

            // Excluding the root folder itself leaves nothing.
            scanner.ExFolders.Add(root.ToLower());
            Assert.Empty(Scan(scanner));
        }

        [Fact]
        public void ALocationWithoutDatesIsNotFilteredByTheDatesOfTheLocationBefore()
        {
            string first = MakeTree(), second = MakeTree();
            var scanner = new FileScanner2 { DateOption = FileScanner2.DateFilterMode.Modified };
            // Per-location dates are strings; the second location has none.
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = first, StartDate = "2020-01-01", EndDate = "2020-12-31" });
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = second });
            List<FileEntry> files = Scan(scanner);
            Assert.Equal("big.txt", files.Single(f => f.Path == first).FileName);
            // All four default files of the second tree are kept, so the first location's dates
            // did not carry over to it.
            Assert.Equal(4, files.Count(f => f.Path == second));
        }

        [Fact]
        public void FoldersAndEmptyItemsAreFound()
        {
            string root = MakeTree();
            // With ScanFolders on, the single entry found is the folder sub.
            var scanner = new FileScanner2 { ScanFolders = true };
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root });
            FileEntry folder = Scan(scanner).Single();
            Assert.Equal(("sub", root), (folder.FileName, folder.Path));

            scanner = new FileScanner2 { ScanEmptyItems = true };
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root });
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root + "sub/" });
            // Scan resets FilesDB but not EmptyFilesDB, so it is cleared here.
            AppState.EmptyFilesDB = new List<EmptyFileEntry>();
            Scan(scanner);
            // Scanning both the root and its sub folder yields empty.txt as a file and sub/ as a
            // folder, in that order.
            Assert.Equal(new[] { (root + "empty.txt", false), (root + "sub/", true) }, AppState.EmptyFilesDB.Select(e => (e.Path, e.IsFolder)));
        }
    }
}

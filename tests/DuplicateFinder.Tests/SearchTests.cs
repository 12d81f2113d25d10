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
    public class SearchTests
    {
        [Fact]
        public void FilesWithTheSameContentAreGroupedAsDuplicates()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root);
            File.WriteAllText(root + "a.txt", "same text");
            File.WriteAllText(root + "b.txt", "same text");
            File.WriteAllText(root + "c.txt", "other txt");
            File.WriteAllText(root + "d.txt", "different length");

            var scanner = new FileScanner2();
            scanner.Locations.Add(new FileScanner2.LocationInfo { Path = root });
            AppState.SearchFor = AppSupport.StringTable.GetString(1692);
            AppState.FilesDB = new List<FileEntry>();
            AppState.DupesList = new List<FileEntry>();
            typeof(FileScanner2).GetMethod("bw_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(scanner, new object[] { null, null });

            using (var main = new MainForm())
            {
                main.CtlList1.opt1.Checked = true;
                typeof(MainForm).GetMethod("DoSearchWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
            }
            Assert.Equal(new[] { ("a.txt", 1), ("b.txt", 1) }, AppState.DupesList.Select(f => (f.FileName, f.Grp)));
        }
    }
}

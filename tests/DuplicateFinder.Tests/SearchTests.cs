/*
 * Runs the duplicate search from scan to grouping. The scanner's private bw_DoWork fills
 * AppState.FilesDB. MainForm's private DoSearchWork, called by reflection with the option chosen
 * on CtlList1, then groups matches into AppState.DupesList. The second test builds FilesDB by hand
 * so that one entry names a file that does not exist.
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
    public class SearchTests
    {
        [Fact]
        public void FilesWithTheSameContentAreGroupedAsDuplicates()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root);
            // a and b match. c has the same nine-byte length but other bytes, and d differs in
            // length. The expected result shows that equal size alone does not make a duplicate.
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
                // DoSearchWork is called directly, so it finishes before the form is disposed; its
                // results stay in AppState.DupesList.
                typeof(MainForm).GetMethod("DoSearchWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
            }
            Assert.Equal(new[] { ("a.txt", 1), ("b.txt", 1) }, AppState.DupesList.Select(f => (f.FileName, f.Grp)));
        }

        [Fact]
        public void AudioThatCannotBeReadIsLeftOutAndTheRestIsStillGrouped()
        {
            string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(root);
            // A one-second 8 kHz 8-bit mono PCM wave file.
            var wave = new List<byte>();
            // BitConverter writes each number in machine byte order. 36 + 8000 is the RIFF size:
            // the 4-byte WAVE tag, the 24-byte fmt chunk and the 8-byte data header, plus 8000
            // sample bytes.
            foreach (object part in new object[] { "RIFF", 36 + 8000, "WAVEfmt ", 16, (short)1, (short)1, 8000, 8000, (short)1, (short)8, "data", 8000 })
                wave.AddRange(part is string text ? System.Text.Encoding.ASCII.GetBytes(text) : part is short half ? BitConverter.GetBytes(half) : BitConverter.GetBytes((int)part));
            // 8000 zero sample bytes follow the 44-byte header, giving an 8044-byte file, the size
            // given to every entry.
            wave.AddRange(new byte[8000]);
            File.WriteAllBytes(root + "a.wav", wave.ToArray());
            File.WriteAllBytes(root + "b.wav", wave.ToArray());

            AppState.SearchFor = AppSupport.StringTable.GetString(1712);
            AppState.DupesList = new List<FileEntry>();
            AppState.FilesDB = new List<FileEntry>
            {
                new FileEntry { FileName = "a.wav", Path = root, FileSize = wave.Count },
                new FileEntry { FileName = "gone.wav", Path = root, FileSize = wave.Count },
                new FileEntry { FileName = "b.wav", Path = root, FileSize = wave.Count },
            };
            using (var main = new MainForm())
            {
                // opt2 is checked for this search, with SearchFor set to kind 1712.
                main.CtlList1.opt2.Checked = true;
                typeof(MainForm).GetMethod("DoSearchWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
            }
            Assert.Equal(new[] { ("a.wav", 1), ("b.wav", 1) }, AppState.DupesList.Select(f => (f.FileName, f.Grp)));
            Directory.Delete(root, true);
        }
    }
}

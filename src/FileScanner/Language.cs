using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FileScanner
{
    /// <summary>
    /// A key/value store kept in a plain text file, one entry a line, its key and value
    /// parted by a tab. It holds the
    /// settings, the UI language, the hash cache and the tag cache. A store opened with a relative
    /// name lives in the user's application-data folder; a language file is read from the
    /// program's folder.
    /// </summary>
    public class Language
    {
        private readonly Dictionary<string, string> entries = new Dictionary<string, string>();
        private string filePath;
        private bool readOnly;

        public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DuplicateFinder");

        /// <summary>
        /// Opens the store kept at path and reads its entries; a missing file gives an empty store.
        /// </summary>
        public void Open(string path, bool readOnly)
        {
            filePath = Path.IsPathRooted(path) ? path : Path.Combine(DataFolder, path);
            this.readOnly = readOnly;
            Read(filePath);
        }

        /// <summary>
        /// Loads a language file from the program's folder. The store is not saved back.
        /// </summary>
        public void LoadLanguageFile(string name)
        {
            filePath = null;
            Read(Path.IsPathRooted(name) ? name : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name));
        }

        private void Read(string path)
        {
            entries.Clear();
            if (!File.Exists(path))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                int cut = line.IndexOf('\t');
                if (cut > 0)
                {
                    entries[line.Substring(0, cut)] = line.Substring(cut + 1).Replace("\\n", "\n");
                }
            }
        }

        public string GetValue(string key, string defaultValue)
        {
            return entries.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public void SetValue(string key, string value)
        {
            entries[key] = value ?? "";
        }

        /// <summary>
        /// Writes the entries back to the file the store was opened from.
        /// </summary>
        public void Save()
        {
            if (filePath == null || readOnly)
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(filePath));
            var text = new StringBuilder();
            foreach (KeyValuePair<string, string> entry in entries)
            {
                text.Append(entry.Key).Append('\t').Append(entry.Value.Replace("\r\n", "\n").Replace("\n", "\\n")).Append('\n');
            }
            File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
        }

        public IEnumerable<KeyValuePair<string, string>> Entries => entries;

        public bool ReadBool(string key, bool defaultValue) => bool.TryParse(GetValue(key, ""), out bool value) ? value : defaultValue;
    }
}

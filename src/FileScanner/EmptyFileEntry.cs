namespace FileScanner
{
    /// <summary>
    /// An empty file or folder found by FileScanner2's search for empty items.
    /// </summary>
    public class EmptyFileEntry
    {
        public string Path { get; set; }
        public bool IsFolder { get; set; }
    }
}

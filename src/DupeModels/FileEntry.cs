using System;

namespace DupeModels
{
    /// <summary>
    /// One file or folder found by a scan. Results files hold lists of these through
    /// BinaryFormatter, and the result grid makes its columns from the public properties.
    /// </summary>
    [Serializable]
    public class FileEntry
    {
        public bool Mark { get; set; }
        public string FileName { get; set; }
        public string Path { get; set; }
        public long FileSize { get; set; }
        public DateTime DateTime { get; set; }
        public string FileHASH { get; set; }
        public string Title { get; set; }
        public string Artist { get; set; }
        public string Album { get; set; }
        public string Genre { get; set; }
        public string Length { get; set; }
        public string Bitrate { get; set; }
        public int Folders { get; set; }
        public int Files { get; set; }
        public int Grp { get; set; }
        public byte RowState { get; set; }
        public string SortItem { get; set; }
        public string FileID { get; set; }
    }
}

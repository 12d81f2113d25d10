using System.IO;
using System.Windows.Forms;

namespace Shell
{
    public static class FileProperties
    {
        /// <summary>
        /// Shows a file's properties: its name, folder, size, dates and attributes in a message
        /// box, which works on every system the program runs on.
        /// </summary>
        public static void Show(string path)
        {
            var info = new FileInfo(path);
            MessageBox.Show(string.Join("\n", info.Name, info.DirectoryName, info.Length.ToString("N0") + " B",
                info.CreationTime.ToString(), info.LastWriteTime.ToString(), info.Attributes.ToString()), info.Name);
        }
    }
}

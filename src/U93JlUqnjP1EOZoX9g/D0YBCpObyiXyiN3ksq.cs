using System.IO;
using System.Windows.Forms;

namespace U93JlUqnjP1EOZoX9g
{
    public static class D0YBCpObyiXyiN3ksq
    {
        /// <summary>
        /// Shows a file's properties: its name, folder, size, dates and attributes in a message
        /// box, which works on every system the program runs on.
        /// </summary>
        public static void y5dB8CoWrD(string path)
        {
            var info = new FileInfo(path);
            MessageBox.Show(string.Join("\n", info.Name, info.DirectoryName, info.Length.ToString("N0") + " B",
                info.CreationTime.ToString(), info.LastWriteTime.ToString(), info.Attributes.ToString()), info.Name);
        }
    }
}

using System;
using System.Threading.Tasks;
using AppSupport;
using Dropbox.Api;
using Dropbox.Api.Files;
using Microsoft.VisualBasic;

namespace FileScanner
{
    /// <summary>
    /// Lists every file of the user's Dropbox into AppState.CloudFileList and deletes files by
    /// their Dropbox path, which each entry keeps in Title.
    /// </summary>
    public class ScanForm
    {
        private DropboxClient client;

        public async Task RunScanAsync()
        {
            try
            {
                client = new DropboxClient();
                AppState.CloudFileList.Clear();
                ListFolderResult result = await client.Files.ListFolderAsync("", true);
                while (true)
                {
                    foreach (Metadata item in result.Entries)
                    {
                        if (!item.IsFile)
                            continue;
                        FileMetadata file = item.AsFile;
                        // The folder path is the Dropbox path without the file name, each folder
                        // name after the separator that the scanner's location filter appends.
                        string[] names = file.PathDisplay.Split('/');
                        AppState.CloudFileList.Add(new DupeModels.FileEntry
                        {
                            FileID = file.Id,
                            FileName = file.Name,
                            FileSize = (long)file.Size,
                            DateTime = file.ServerModified.ToLocalTime(),
                            FileHASH = file.ContentHash,
                            Path = string.Join(StringTable.GetString(2264), names, 0, names.Length - 1) + StringTable.GetString(2264),
                            Title = file.PathDisplay
                        });
                    }
                    if (!result.HasMore)
                        break;
                    result = await client.Files.ListFolderContinueAsync(result.Cursor);
                }
            }
            catch (Exception ex)
            {
                // The caller drops the scan when the list stays empty.
                _ = Interaction.MsgBox(ex.Message, MsgBoxStyle.OkOnly);
            }
        }

        public void DeleteFile(string path)
        {
            client.Files.DeleteV2Async(path).GetAwaiter().GetResult();
        }
    }
}

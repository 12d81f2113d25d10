// Stand-in for the Google.Apis.Drive.v3 package (not served here): DriveService, FilesResource
// and the Data.File and Data.FileList that DriveSync/DriveClient.cs uses. The drive is the local
// folder that the credential names (environment variable DUPLICATEFINDER_GDRIVE, see
// GoogleAuth.cs). Each item's Id is its path relative to that folder with '/' between names; the
// folder itself has the Id "." and is not listed. Items moved to the bin go to a ".trash" folder
// under it, which the listing leaves out. The real Google.Apis package supplies
// BaseClientService.Initializer, FileDataStore and the Download and Upload namespaces.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Services;

namespace Google.Apis.Drive.v3
{
    public class DriveService
    {
        public DriveService(BaseClientService.Initializer initializer)
        {
            Files = new FilesResource(((UserCredential)initializer.HttpClientInitializer).Folder);
        }

        public FilesResource Files { get; }

        public static class Scope
        {
            public const string Drive = "https://www.googleapis.com/auth/drive";
        }
    }

    public class FilesResource
    {
        internal const string RootId = ".";
        internal const string TrashName = ".trash";
        private readonly string root;

        internal FilesResource(string root)
        {
            this.root = root;
        }

        public ListRequest List() => new ListRequest(this);

        public UpdateRequest Update(Data.File body, string fileId) => new UpdateRequest(this, body, fileId);

        public DeleteRequest Delete(string fileId) => new DeleteRequest(this, fileId);

        // Every folder and file under the root, breadth first and by name within a folder, so the
        // first items are the root's own children.
        private List<string> Walk()
        {
            List<string> items = new List<string>();
            Queue<string> folders = new Queue<string>();
            folders.Enqueue(root);
            while (folders.Count > 0)
            {
                string folder = folders.Dequeue();
                foreach (string path in Directory.GetFileSystemEntries(folder).OrderBy(p => p, StringComparer.Ordinal))
                {
                    if (folder == root && Path.GetFileName(path) == TrashName)
                        continue;
                    items.Add(path);
                    if (Directory.Exists(path) && (File.GetAttributes(path) & FileAttributes.ReparsePoint) == 0)
                        folders.Enqueue(path);
                }
            }
            return items;
        }

        private string IdOf(string path) =>
            path == root ? RootId : path.Substring(root.Length + 1).Replace(Path.DirectorySeparatorChar, '/');

        private string PathOf(string fileId)
        {
            string path = Path.GetFullPath(Path.Combine(root, fileId ?? ""));
            if (!path.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.Ordinal) || IdOf(path).Split('/')[0] == TrashName)
                throw new FileNotFoundException(fileId);
            return path;
        }

        private Data.File Describe(string path)
        {
            Data.File file = new Data.File
            {
                Id = IdOf(path),
                Name = Path.GetFileName(path),
                Parents = new List<string> { IdOf(Path.GetDirectoryName(path)) }
            };
            if (Directory.Exists(path))
            {
                file.ModifiedTime = Directory.GetLastWriteTime(path);
                return file;
            }
            file.Size = new FileInfo(path).Length;
            file.ModifiedTime = File.GetLastWriteTime(path);
            using (MD5 md5 = MD5.Create())
            using (FileStream stream = File.OpenRead(path))
                file.Md5Checksum = BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
            return file;
        }

        public class ListRequest
        {
            private readonly FilesResource files;

            internal ListRequest(FilesResource files)
            {
                this.files = files;
            }

            // Q and Fields are the program's hidden strings; the stand-in reads neither and lists
            // every folder and file.
            public string Q { get; set; }
            public string Fields { get; set; }
            public string PageToken { get; set; }
            public int? PageSize { get; set; }

            public Data.FileList Execute()
            {
                List<string> items = files.Walk();
                int start = string.IsNullOrEmpty(PageToken) ? 0 : int.Parse(PageToken, CultureInfo.InvariantCulture);
                int count = Math.Max(0, Math.Min(PageSize > 0 ? PageSize.Value : items.Count, items.Count - start));
                return new Data.FileList
                {
                    Files = items.Skip(start).Take(count).Select(files.Describe).ToList(),
                    NextPageToken = start + count < items.Count ? (start + count).ToString(CultureInfo.InvariantCulture) : null
                };
            }
        }

        public class UpdateRequest
        {
            private readonly FilesResource files;
            private readonly Data.File body;
            private readonly string fileId;

            internal UpdateRequest(FilesResource files, Data.File body, string fileId)
            {
                this.files = files;
                this.body = body;
                this.fileId = fileId;
            }

            // Only moving to the bin is stood in for: with Trashed set the item moves to the same
            // relative place under the bin folder, with " (n)" added to its name if that is taken.
            public void Execute()
            {
                string path = files.PathOf(fileId);
                if (body.Trashed != true)
                    return;
                string target = Path.Combine(files.root, TrashName, files.IdOf(path));
                string name = Path.GetFileNameWithoutExtension(target), extension = Path.GetExtension(target);
                for (int n = 1; File.Exists(target) || Directory.Exists(target); n++)
                    target = Path.Combine(Path.GetDirectoryName(target), name + " (" + n + ")" + extension);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                if (Directory.Exists(path))
                    Directory.Move(path, target);
                else
                    File.Move(path, target);
            }
        }

        public class DeleteRequest
        {
            private readonly FilesResource files;
            private readonly string fileId;

            internal DeleteRequest(FilesResource files, string fileId)
            {
                this.files = files;
                this.fileId = fileId;
            }

            // Removes the item for good; a folder goes with everything in it.
            public void Execute()
            {
                string path = files.PathOf(fileId);
                if (Directory.Exists(path))
                    Directory.Delete(path, true);
                else if (File.Exists(path))
                    File.Delete(path);
                else
                    throw new FileNotFoundException(fileId);
            }
        }
    }
}

namespace Google.Apis.Drive.v3.Data
{
    public class File
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public IList<string> Parents { get; set; }
        public long? Size { get; set; }
        public DateTime? ModifiedTime { get; set; }
        public string Md5Checksum { get; set; }
        public bool? Trashed { get; set; }
    }

    public class FileList
    {
        public IList<File> Files { get; set; }
        public string NextPageToken { get; set; }
    }
}

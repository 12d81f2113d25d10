// Stand-in for the Dropbox API client (no Dropbox package is served here), in the shape of a
// small part of Dropbox's .NET client, for FileScanner.ScanForm to list the user's Dropbox and
// delete files. There is no sign-in: the Dropbox is the local folder that the environment
// variable DUPLICATEFINDER_DROPBOX names. Paths are Dropbox-style ("/folder/file.txt", "" for the
// top) and found without regard to case; ContentHash is Dropbox's content hash (SHA-256 over the
// SHA-256 of each 4 MiB block) computed from the file; Id is "id:" and the lower-case path, so it
// changes when a file moves. A cursor holds where the listing goes on; it is read back only here.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Dropbox.Api.Files;

namespace Dropbox.Api
{
    public class DropboxClient
    {
        public const string FolderVariable = "DUPLICATEFINDER_DROPBOX";

        public DropboxClient()
        {
            string folder = Environment.GetEnvironmentVariable(FolderVariable);
            if (string.IsNullOrEmpty(folder))
                throw new InvalidOperationException(FolderVariable + " does not name the folder that stands for the Dropbox.");
            if (!Directory.Exists(folder))
                throw new DirectoryNotFoundException(folder);
            Files = new FilesUserRoutes(Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar));
        }

        public FilesUserRoutes Files { get; }
    }
}

namespace Dropbox.Api.Files
{
    public class FilesUserRoutes
    {
        private const int PageSize = 1000;
        private const int BlockSize = 4 * 1024 * 1024;
        private readonly string root;

        internal FilesUserRoutes(string root)
        {
            this.root = root;
        }

        public Task<ListFolderResult> ListFolderAsync(string path, bool recursive = false) =>
            Task.Run(() => List(path, recursive, 0));

        public Task<ListFolderResult> ListFolderContinueAsync(string cursor)
        {
            string[] parts = cursor.Split(new[] { '|' }, 3);
            return Task.Run(() => List(parts[2], parts[1] == "1", int.Parse(parts[0], CultureInfo.InvariantCulture)));
        }

        // Deletes a file, or a folder with everything in it.
        public Task<DeleteResult> DeleteV2Async(string path) => Task.Run(() =>
        {
            string local = Find(path);
            if (local == root)
                throw new ArgumentException(path);
            DeleteResult result = new DeleteResult { Metadata = Describe(local) };
            if (Directory.Exists(local))
                Directory.Delete(local, true);
            else
                File.Delete(local);
            return result;
        });

        // The folders and files under the folder, breadth first and by name within a folder, one
        // page from the given place on.
        private ListFolderResult List(string path, bool recursive, int start)
        {
            List<string> items = new List<string>();
            Queue<string> folders = new Queue<string>();
            folders.Enqueue(Find(path));
            while (folders.Count > 0)
            {
                foreach (string item in Directory.GetFileSystemEntries(folders.Dequeue()).OrderBy(p => p, StringComparer.Ordinal))
                {
                    items.Add(item);
                    if (recursive && Directory.Exists(item) && (File.GetAttributes(item) & FileAttributes.ReparsePoint) == 0)
                        folders.Enqueue(item);
                }
            }
            int count = Math.Max(0, Math.Min(PageSize, items.Count - start));
            return new ListFolderResult
            {
                Entries = items.Skip(start).Take(count).Select(Describe).ToList(),
                Cursor = (start + count).ToString(CultureInfo.InvariantCulture) + "|" + (recursive ? "1" : "0") + "|" + path,
                HasMore = start + count < items.Count
            };
        }

        // The local path of a Dropbox path: each name is matched without regard to case, an exact
        // match first.
        private string Find(string path)
        {
            string local = root;
            foreach (string name in (path ?? "").Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (name == "." || name == ".." || !Directory.Exists(local))
                    throw new FileNotFoundException(path);
                local = Directory.GetFileSystemEntries(local)
                    .Where(p => string.Equals(Path.GetFileName(p), name, StringComparison.OrdinalIgnoreCase))
                    .OrderBy(p => Path.GetFileName(p) != name).FirstOrDefault()
                    ?? throw new FileNotFoundException(path);
            }
            return local;
        }

        private Metadata Describe(string local)
        {
            string display = local.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
            if (Directory.Exists(local))
                return new FolderMetadata { Name = Path.GetFileName(local), PathDisplay = display, PathLower = display.ToLowerInvariant() };
            return new FileMetadata
            {
                Name = Path.GetFileName(local),
                PathDisplay = display,
                PathLower = display.ToLowerInvariant(),
                Id = "id:" + display.ToLowerInvariant(),
                Size = (ulong)new FileInfo(local).Length,
                ServerModified = File.GetLastWriteTimeUtc(local),
                ContentHash = ContentHash(local)
            };
        }

        private static string ContentHash(string local)
        {
            using (SHA256 whole = SHA256.Create())
            using (SHA256 block = SHA256.Create())
            using (FileStream stream = File.OpenRead(local))
            {
                byte[] buffer = new byte[BlockSize];
                while (true)
                {
                    int filled = 0, read;
                    while (filled < BlockSize && (read = stream.Read(buffer, filled, BlockSize - filled)) > 0)
                        filled += read;
                    if (filled == 0)
                        break;
                    byte[] hash = block.ComputeHash(buffer, 0, filled);
                    whole.TransformBlock(hash, 0, hash.Length, null, 0);
                }
                whole.TransformFinalBlock(new byte[0], 0, 0);
                return BitConverter.ToString(whole.Hash).Replace("-", "").ToLowerInvariant();
            }
        }
    }

    public class ListFolderResult
    {
        public IList<Metadata> Entries { get; set; }
        public string Cursor { get; set; }
        public bool HasMore { get; set; }
    }

    public class Metadata
    {
        public string Name { get; set; }
        public string PathLower { get; set; }
        public string PathDisplay { get; set; }
        public bool IsFile => this is FileMetadata;
        public FileMetadata AsFile => this as FileMetadata;
    }

    public class FolderMetadata : Metadata
    {
    }

    public class FileMetadata : Metadata
    {
        public string Id { get; set; }
        public ulong Size { get; set; }
        public DateTime ServerModified { get; set; }
        public string ContentHash { get; set; }
    }

    public class DeleteResult
    {
        public Metadata Metadata { get; set; }
    }
}

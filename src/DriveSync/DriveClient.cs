/*
 * Signs in to Google Drive with OAuth, then reads the account's folders and files in a fixed
 * order: the root folder first, then every folder, then files, whose folder paths are looked up in
 * the folder map. gPaths maps each folder ID to a FolderNode, and a path is built by following
 * Parent links up to the root entry, whose Parent equals its own ID. Building those paths also
 * fills the folder-picker TreeView, and the listed files go into AppState.CloudFileList. GService
 * is only created, and Del only marked as trashed, by SyncDriveFiles, so UpdateFile and DeleteFile
 * depend on it having run.
 */
using Google.Apis.Auth.OAuth2;
using Google.Apis.Drive.v3.Data;
using Google.Apis.Download;
using Google.Apis.Drive.v3;
using Google.Apis.Services;
using Google.Apis.Upload;
using AppSupport;
using FileScanner;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using System.IO;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using static Microsoft.VisualBasic.Strings;
using File = Google.Apis.Drive.v3.Data.File;

namespace DriveSync
{
    public class DriveClient
    {
        private DriveService GService;
        private static string[] Scopes;
        /// <summary>
        /// Keyed by folder ID. Entries are added with Add, so a repeated ID throws
        /// ArgumentException.
        /// </summary>
        private Dictionary<string, FolderNode> gPaths;
        /// <summary>
        /// Holds the first parent ID of the item most recently handled, and each listing loop
        /// overwrites it.
        /// </summary>
        private string ParentID;
        /// <summary>
        /// Metadata body sent by UpdateFile. Once SyncDriveFiles has finished it carries Trashed =
        /// true, so an update moves the file to the trash.
        /// </summary>
        private File Del;
        static DriveClient()
        {
            AsyncInitializer.Initialize();
            Scopes =
        new string[]{ DriveService.Scope.Drive };
        }
        public DriveClient()
        {
            AsyncInitializer.Initialize();
            gPaths =
        new Dictionary<string, FolderNode>();
            Del =
        new File();
        }

        /// <summary>
        /// Runs the whole sync on the calling thread and updates lblStatus2 between stages. A
        /// failing stage shows a message box and returns, so the later stages do not run.
        /// </summary>
        public void SyncDriveFiles()
        {
            if (StringTable.q6hvuxGDv1(568)) return;
            AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4152);
            UserCredential credential;
            string credPath;
            try
            {
                // The client-secret JSON comes from the string table and is wrapped in a
                // MemoryStream because GoogleClientSecrets.Load reads from a stream.
                using (MemoryStream stream =
        new MemoryStream(Encoding.UTF8.GetBytes(StringTable.CXtvlDkCPA(4156))))
                {
                    // Tokens are cached in a subfolder of the user's Personal folder. Passing true
                    // to FileDataStore makes credPath a full path.
                    credPath = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    credPath = Path.Combine(credPath, StringTable.CXtvlDkCPA(4160));
                    // Reading .Result blocks the calling thread until authorization finishes,
                    // whether from a cached token or through browser consent.
                    credential = Google.Apis.Auth.OAuth2.GoogleWebAuthorizationBroker.AuthorizeAsync(Google.Apis.Auth.OAuth2.GoogleClientSecrets.Load(stream).Secrets, Scopes,
        StringTable.CXtvlDkCPA(4164), CancellationToken.None, new Google.Apis.Util.Store.FileDataStore(credPath, true)).Result;
                }
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox(StringTable.CXtvlDkCPA(4168) + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4172);
                return;
            }
            GService =
        new DriveService(new BaseClientService.Initializer
        {
            HttpClientInitializer = credential,
            ApplicationName = StringTable.CXtvlDkCPA(4176)
        });
            AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4180);
            try
            {
                // The root must be loaded first, because its self-parented entry is what ends the
                // parent walk in BuildFolderPath.
                LoadRootFolder();
                LoadFolders();
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox(StringTable.CXtvlDkCPA(4184) + ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly);
                AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4188);
                return;
            }
            AppForms.frmPickFolder.tvFolders.Nodes.Clear();
            // Building a path also adds the folder's branch to the picker tree, so this loop fills
            // tvFolders as a side effect.
            foreach (KeyValuePair<string, FolderNode> entry in gPaths)
            {
                try
                {
                    // If a folder's ancestor chain reaches an ID missing from gPaths, this throws
                    // KeyNotFoundException. The empty catch leaves that folder's Path null and
                    // moves on.
                    entry.Value.Path = Conversions.ToString(BuildFolderPath(gPaths[entry.Value.ID]));
                }
                catch (Exception)
                {
                }
            }
            AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4192);
            try
            {
                // Cleared first so that a repeated sync does not append to the previous list.
                AppState.CloudFileList.Clear();
                LoadCloudFiles();
            }
            catch (Exception ex)
            {
                _ = Interaction.MsgBox(ex.Message, Microsoft.VisualBasic.MsgBoxStyle.OkOnly, StringTable.CXtvlDkCPA(4196));
                AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4200) + ex.Message;
                return;
            }
            AppForms.frmMain.lblStatus2.Text = StringTable.CXtvlDkCPA(4204);
            // Set only after every stage has succeeded, and from then on UpdateFile trashes the
            // files it is given.
            Del.Trashed = true;
        }
        /// <summary>
        /// Lists one item and takes its first parent as the root folder ID. The root entry has an
        /// empty name and lists itself as its own Parent.
        /// </summary>
        private void LoadRootFolder()
        {
            if (StringTable.q6hvuxGDv1(572)) return;
            FilesResource.ListRequest request = GService.Files.List();
            request.Q = StringTable.CXtvlDkCPA(4208);
            request.Fields = StringTable.CXtvlDkCPA(4212);
            request.PageSize = 1;
            IList<File> files = request.Execute().Files;
            if (files != null && files.Count > 0)
            {
                foreach (File file in files)
                {
                    if (file.Parents != null)
                    {
                        ParentID = file.Parents[0];
                        gPaths.Add(ParentID,
        new FolderNode
        {
            FolderName = "",
            ID = ParentID,
            Parent = ParentID
        });
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Pages through the folder listing 1000 items at a time until NextPageToken is null.
        /// Folders without parents are skipped and never get an entry.
        /// </summary>
        private void LoadFolders()
        {
            if (!StringTable.q6hvuxGDv1(576)) return;
            string pageToken = null;
            do
            {
                FilesResource.ListRequest request = GService.Files.List();
                request.Q = StringTable.CXtvlDkCPA(4216);
                request.Fields = StringTable.CXtvlDkCPA(4220);
                request.PageToken = pageToken;
                request.PageSize = 1000;
                FileList result = request.Execute();
                pageToken = result.NextPageToken;
                IList<File> files = result.Files;
                if (files != null && files.Count > 0)
                {
                    foreach (File folder in files)
                    {
                        if (folder.Parents != null)
                        {
                            ParentID = folder.Parents[0];
                            gPaths.Add(folder.Id,
        new FolderNode
        {
            FolderName = folder.Name,
            ID = folder.Id,
            Parent = ParentID
        });
                        }
                    }
                }
            } while (pageToken != null);
        }
        /// <summary>
        /// Pages through the file listing the same way and keeps only items that have both a parent
        /// and an MD5 checksum.
        /// </summary>
        private void LoadCloudFiles()
        {
            if (!StringTable.q6hvuxGDv1(580)) return;
            string pageToken = null;
            do
            {
                FilesResource.ListRequest request = GService.Files.List();
                request.Q = StringTable.CXtvlDkCPA(4224);
                request.Fields = StringTable.CXtvlDkCPA(4228);
                request.PageToken = pageToken;
                request.PageSize = 1000;
                FileList result = request.Execute();
                pageToken = result.NextPageToken;
                IList<File> files = result.Files;
                if (files != null && files.Count > 0)
                {
                    foreach (File file in files)
                    {
                        if (file.Parents != null && file.Md5Checksum != null)
                        {
                            string folderPath;
                            try
                            {
                                // A parent that is not in gPaths throws here and gives an empty
                                // folder path. A parent whose path build failed gives null, which
                                // the concatenation below treats as empty.
                                folderPath = gPaths[file.Parents[0]].Path;
                            }
                            catch (Exception)
                            {
                                folderPath = "";
                            }
                            ParentID = file.Parents[0];
                            // Size.Value and ModifiedTime.Value throw InvalidOperationException if
                            // the response left those fields out, which ends the listing through
                            // the caller's catch.
                            AppState.CloudFileList.Add(new DupeModels.FileEntry
        {
            FileID = file.Id,
            FileName = file.Name,
            FileSize = file.Size.Value,
            DateTime = file.ModifiedTime.Value,
            FileHASH = file.Md5Checksum,
            Path = folderPath + StringTable.CXtvlDkCPA(2264)
        });
                        }
                    }
                }
            } while (pageToken != null);
        }

        public void UpdateFile(string fileId, string fileName)
        {
            // Sends Del as the new metadata. Before SyncDriveFiles has completed, Del carries no
            // changes.
            GService.Files.Update(Del, fileId).Execute();
        }

        public void DeleteFile(string fileId, string fileName)
        {
            // Drive's delete call removes the file permanently and does not move it to the trash.
            GService.Files.Delete(fileId).Execute();
        }
        /// <summary>
        /// Walks up from the node to the self-parented root, collecting names and IDs root-first,
        /// then prepends a label and the root ID. Example: folder B inside A inside root R gives
        /// names [label, A, B] and ids [R, A, B], and the method returns label, A and B joined by
        /// Path.Combine. Passing the root itself stops at once and gives names [label, ""], which
        /// returns just the label.
        /// </summary>
        private object BuildFolderPath(FolderNode node)
        {
            List<string> names = default, ids = default;
            if (!StringTable.q6hvuxGDv1(584))
            {
                string folderName = node.FolderName;
                string folderId = node.ID;
                string rootId = "";
                names =
        new List<string>();
                ids =
        new List<string>();
                while (true)
                {
                    FolderNode parent = gPaths[node.Parent];
                    // The root entry is recognised by its ID equalling its Parent, so the loop
                    // needs that entry to be in gPaths.
                    if (Operators.CompareString(parent.ID, parent.Parent, false) == 0)
                    {
                        rootId = parent.ID;
                        break;
                    }
                    names.Insert(0, parent.FolderName);
                    ids.Insert(0, parent.ID);
                    node = parent;
                }
                names.Add(folderName);
                names.Insert(0, StringTable.CXtvlDkCPA(4232));
                ids.Add(folderId);
                ids.Insert(0, rootId);
            }
            TreeNode current = null;
            TreeNodeCollection nodes = null;
            int lastIndex = checked(ids.Count - 1);
            // Goes down one tree level per ID, reusing an existing TreeNode with the same key or
            // adding a new one, so folders that share ancestors share branches.
            for (int index = 0; index <= lastIndex; index = checked(index + 1))
            {
                if (index != 0)
                    nodes = current.Nodes;
                else
                    nodes = AppForms.frmPickFolder.tvFolders.Nodes;
                if (nodes.ContainsKey(ids[index]))
                {
                    current = nodes[ids[index]];
                }
                else
                {
                    // An empty name is not added and current stays at the level above. The root's
                    // own call ends this way.
                    if (Operators.CompareString(names[index].ToString(), "", false) != 0)
                    {
                        current = nodes.Add(ids[index], names[index]);
                        current.Tag = ids[index];
                    }
                }
            }
            return names.Aggregate((left, right) => Path.Combine(left, right));
        }

        /// <summary>
        /// One Drive folder: its name, its ID, its first parent's ID and the path that
        /// SyncDriveFiles fills in.
        /// </summary>
        private class FolderNode
        {
            public string FolderName;
            public string ID;
            public string Parent;
            public string Path;
            public FolderNode()
            {
                AsyncInitializer.Initialize();
            }
        }
    }
}

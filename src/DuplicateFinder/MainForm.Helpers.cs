/*
 * Partial MainForm helpers for an update check, two dialog launchers, string decryption and MD5
 * hashing, file-entry filter tests, and starting a cloud-source scan. CheckForUpdate sends a web
 * request, and OnUpdateInfoDownloaded reads the reply, split into fields, and shows a notice or
 * message box. Settings, the license, the selected source and the scan clients all live in the
 * shared AppState, and every user-visible string and key comes from StringTable by index.
 */
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using DriveSync;
using FileScanner;
using Forms;
using DupeModels;
using AppSupport;

namespace DuplicateFinder {
    public partial class MainForm : FormBase {
        /// <summary>
        /// Turns its timer off first, so the check runs once per timer start.
        /// </summary>
        private void CheckForUpdate(object sender, EventArgs e) {
            chkUpdateTmr.Enabled = false;
            try {
                // The setting is read as text and converted to a bool, with the string form of
                // true passed as the second argument; only a true value sends the request.
                if (Conversions.ToBoolean(AppState.xSettings.GetValue(StringTable.GetString(1356), Conversions.ToString(true)))) {
                    Uri uri = new Uri(StringTable.GetString(3904) + AppState.License.GetLicenseKey() + StringTable.GetString(3908) + AppState.AppVersion);
                    // The user-state token goes with the request; the reply handler shows its
                    // message boxes only when this token equals the string at index 3912.
                    UpdateInfo.DownloadStringAsync(uri, StringTable.GetString(3916));
                }
            } catch (Exception ex) {
                // Any exception is recorded in the VB error state and cleared right away, so a
                // failed check is silent.
                ProjectData.SetProjectError(ex);
                ProjectData.ClearProjectError();
            }
        }

        private void ShowFindEmptyDialog(object sender, EventArgs e) {
            using (SettingsDialog dialog = new SettingsDialog()) {
                dialog.ShowDialog(this);
            }
        }

        private void ShowHashDialog(object sender, EventArgs e) {
            using (OptionsDialog dialog = new OptionsDialog()) {
                dialog.ShowDialog(this);
            }
        }

        private void OnUpdateInfoDownloaded(object sender, DownloadStringCompletedEventArgs e) {
            try {
                // e.Result throws if the download failed, and a reply with too few fields makes an
                // index throw; both land in the catch below.
                string[] reply = Strings.Split(e.Result, StringTable.GetString(156));
                if (Operators.CompareString(reply[0], StringTable.GetString(3920), false) == 0) {
                    UpdateNoticeDialog dialog = AppForms.GetUpdateNoticeDialog();
                    // The reply fields are used by position: 1 is stored in Tag, 2 goes inside the
                    // message, and 3 is the update date.
                    dialog.Tag = reply[1];
                    dialog.lblMsg.Text = StringTable.GetString(3924) + reply[2] + StringTable.GetString(3928);
                    dialog.UpdateDate = reply[3];
                    dialog.ShowDialog(this);
                    dialog.Close();
                } else if (Operators.CompareString(reply[0], StringTable.GetString(3932), false) == 0) {
                    if (Operators.ConditionalCompareObjectEqual(e.UserState, StringTable.GetString(3912), false)) {
                        Interaction.MsgBox(StringTable.GetString(3936), MsgBoxStyle.Information, "");
                    }
                }
            } catch (Exception ex) {
                ProjectData.SetProjectError(ex);
                if (Operators.ConditionalCompareObjectEqual(e.UserState, StringTable.GetString(3912), false)) {
                    Interaction.MsgBox(StringTable.GetString(3940), MsgBoxStyle.Information, StringTable.GetString(712));
                }

                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Decodes the Base64 input and decrypts it with Rijndael in CBC mode, with a 256-bit block
        /// as well as a 256-bit key, which is wider than the AES block. Key and IV are the ASCII
        /// bytes of two StringTable entries.
        /// </summary>
        private string DecryptString(string e) {
            string i;
            if (string.IsNullOrEmpty(e)) {
                i = string.Empty;
            } else if (Strings.Len(e) == 0) {
                i = "";
            } else {
                string r = e;
                RijndaelManaged g = new RijndaelManaged();
                // With zero padding, the decryptor does not remove trailing pad bytes itself.
                g.Padding = PaddingMode.Zeros;
                g.Mode = CipherMode.CBC;
                g.KeySize = 256;
                g.BlockSize = 256;
                byte[] s = Encoding.ASCII.GetBytes(StringTable.GetString(244));
                byte[] x = Encoding.ASCII.GetBytes(StringTable.GetString(248));
                ICryptoTransform y = g.CreateDecryptor(s, x);
                byte[] @as = Convert.FromBase64String(r);
                // The buffer is one byte longer than the ciphertext and is filled by a single Read
                // call; unused bytes stay zero.
                byte[] bw = new byte[@as.Length + 1];
                MemoryStream by = new MemoryStream(@as);
                CryptoStream cb = new CryptoStream(by, y, CryptoStreamMode.Read);
                cb.Read(bw, 0, bw.Length);
                // Each occurrence of the StringTable entry at index 260 is then removed from the
                // decoded ASCII text.
                i = Encoding.ASCII.GetString(bw).Replace(StringTable.GetString(260), "");
            }

            return i;
        }

        private string ComputeMd5Hash(string e) {
            MD5CryptoServiceProvider i = new MD5CryptoServiceProvider();
            byte[] r = Encoding.UTF8.GetBytes(e);
            r = i.ComputeHash(r);
            StringBuilder s = new StringBuilder();
            byte[] x = r;
            for (int y = 0; y < x.Length; y++) {
                byte @as = x[y];
                // Each hash byte is formatted with the StringTable format at index 256 and
                // lower-cased before it is appended.
                s.Append(@as.ToString(StringTable.GetString(256)).ToLower());
            }

            return s.ToString();
        }

        private string EmptyIfNull(string e) {
            string result;
            if (string.IsNullOrEmpty(e)) {
                result = string.Empty;
            } else {
                result = e;
            }

            return result;
        }

        /// <summary>
        /// Path and FileName are joined by plain concatenation, so this is a full path only if Path
        /// ends with a separator.
        /// </summary>
        private bool IsInProtectedFolder(FileEntry entry) {
            return IsProtectedFolder(entry.Path + entry.FileName);
        }

        /// <summary>
        /// These five checks differ only in the StringTable pattern set matched against the bare
        /// file name.
        /// </summary>
        private bool IsFilteredFileA(FileEntry entry) {
            return MatchesFilterPatterns(entry.FileName, StringTable.GetString(3944));
        }

        private bool IsFilteredFileB(FileEntry entry) {
            return MatchesFilterPatterns(entry.FileName, StringTable.GetString(3948));
        }

        private bool IsFilteredFileC(FileEntry entry) {
            return MatchesFilterPatterns(entry.FileName, StringTable.GetString(3952));
        }

        private bool IsFilteredFileD(FileEntry entry) {
            return MatchesFilterPatterns(entry.FileName, StringTable.GetString(3956));
        }

        private bool IsFilteredFileE(FileEntry entry) {
            return MatchesFilterPatterns(entry.FileName, StringTable.GetString(3960));
        }

        private async Task StartAsyncOperation() {
            lblDrag.Visible = false;
            // Only two source values start work; any other value skips straight to clearing the
            // path list.
            if (Operators.CompareString(AppState.SearchFor, StringTable.GetString(1092), false) == 0) {
                AppState.GScan = new DriveClient();
                lblStatus2.Visible = true;
                // This call is not awaited, and the login-link check below runs right after it.
                AppState.GScan.SyncDriveFiles();
                string InsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                InsPath = Path.Combine(InsPath, StringTable.GetString(1932));
                // A file in the user's Documents folder marks a saved login; the link then gets
                // new text and Tag 1.
                if (File.Exists(InsPath)) {
                    CtlList1.lnkLogin.Text = StringTable.GetString(1936);
                    CtlList1.lnkLogin.Tag = 1;
                }
            } else if (Operators.CompareString(AppState.SearchFor, StringTable.GetString(1096), false) == 0) {
                AppState.DBoxScan = new ScanForm();
                lblStatus2.Visible = true;
                await AppState.DBoxScan.RunScanAsync();
            }

            // Runs after either branch or neither, so the path list is always cleared.
            CtlList1.lstPaths.Items.Clear();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AppSupport;
using DuplicateFinder;
using FileScanner;
using Microsoft.VisualBasic.CompilerServices;

namespace ListControls
{
    /// <summary>
    /// The search panel of the main window's first tab: what to search for, the method and the
    /// criteria the scan reads, and the checked list of locations to search.
    /// </summary>
    public class FileListControl : UserControl
    {
        public delegate Task FileListChangedHandler();

        /// <summary>
        /// Raised when another search kind is chosen and when the sign-in link is clicked. The
        /// main window's handler signs in to the chosen cloud and empties the location list.
        /// </summary>
        public event FileListChangedHandler FileListChanged;

        internal RadioButton sFiles, sFolders, sMusic, sDropbox, sGoogle;
        internal RadioButton opt1, opt2, opt3;
        internal CheckBox chk1, chk2, chk3, chk4;
        internal Label lblSearchFor, lblSearchMethod, lblSearchFilter;
        internal GroupBox grpPaths;
        internal ListView lstPaths;
        internal Button btn_lAddPath, btn_lRemove, btn_ClearAll, btn_lPaste;
        internal LinkLabel lnkLogin;
        private FlowLayoutPanel pnlSearchFor, pnlSearchMethod, pnlSearchFilter;

        public FileListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each group of option buttons sits in its own panel, so the search kinds and the methods
        /// are chosen apart. The captions of the kinds, labels, columns and buttons come from the
        /// main window's ApplyLanguage; those of the methods and criteria from ShowOptions.
        /// </summary>
        private void InitializeComponent()
        {
            lblSearchFor = new Label();
            lblSearchMethod = new Label();
            lblSearchFilter = new Label();
            pnlSearchFor = new FlowLayoutPanel();
            pnlSearchMethod = new FlowLayoutPanel();
            pnlSearchFilter = new FlowLayoutPanel();
            sFiles = new RadioButton();
            sFolders = new RadioButton();
            sMusic = new RadioButton();
            sDropbox = new RadioButton();
            sGoogle = new RadioButton();
            lnkLogin = new LinkLabel();
            opt1 = new RadioButton();
            opt2 = new RadioButton();
            opt3 = new RadioButton();
            chk1 = new CheckBox();
            chk2 = new CheckBox();
            chk3 = new CheckBox();
            chk4 = new CheckBox();
            grpPaths = new GroupBox();
            lstPaths = new ListView();
            btn_lAddPath = new Button();
            btn_lRemove = new Button();
            btn_ClearAll = new Button();
            btn_lPaste = new Button();
            pnlSearchFor.SuspendLayout();
            pnlSearchMethod.SuspendLayout();
            pnlSearchFilter.SuspendLayout();
            grpPaths.SuspendLayout();
            SuspendLayout();
            // 
            // lblSearchFor, lblSearchMethod, lblSearchFilter
            // 
            Label[] labels = { lblSearchFor, lblSearchMethod, lblSearchFilter };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                labels[i].Font = new Font(Font, FontStyle.Bold);
                labels[i].ForeColor = Color.FromArgb(64, 64, 64);
                labels[i].Location = new Point(12, 8 + 48 * i);
                labels[i].TabIndex = 2 * i;
            }
            lblSearchFor.Name = nameof(lblSearchFor);
            lblSearchMethod.Name = nameof(lblSearchMethod);
            lblSearchFilter.Name = nameof(lblSearchFilter);
            // 
            // pnlSearchFor, pnlSearchMethod, pnlSearchFilter
            // 
            FlowLayoutPanel[] panels = { pnlSearchFor, pnlSearchMethod, pnlSearchFilter };
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                panels[i].Location = new Point(20, 26 + 48 * i);
                panels[i].Size = new Size(788, 26);
                panels[i].TabIndex = 2 * i + 1;
                panels[i].WrapContents = false;
            }
            pnlSearchFor.Controls.AddRange(new Control[] { sFiles, sFolders, sMusic, sDropbox, sGoogle, lnkLogin });
            pnlSearchFor.Name = nameof(pnlSearchFor);
            pnlSearchMethod.Controls.AddRange(new Control[] { opt1, opt2, opt3 });
            pnlSearchMethod.Name = nameof(pnlSearchMethod);
            pnlSearchFilter.Controls.AddRange(new Control[] { chk1, chk2, chk3, chk4 });
            pnlSearchFilter.Name = nameof(pnlSearchFilter);
            // 
            // sFiles, sFolders, sMusic, sDropbox, sGoogle: each Tag is the AppState.SearchFor
            // value its button stands for.
            // 
            sFiles.Name = nameof(sFiles);
            sFiles.Tag = StringTable.GetString(1692);
            sFolders.Name = nameof(sFolders);
            sFolders.Tag = StringTable.GetString(1700);
            sMusic.Name = nameof(sMusic);
            sMusic.Tag = StringTable.GetString(1712);
            sDropbox.Name = nameof(sDropbox);
            sDropbox.Tag = StringTable.GetString(1096);
            sGoogle.Name = nameof(sGoogle);
            sGoogle.Tag = StringTable.GetString(1092);
            foreach (ButtonBase button in new ButtonBase[] { sFiles, sFolders, sMusic, sDropbox, sGoogle, opt1, opt2, opt3, chk1, chk2, chk3, chk4 })
            {
                button.AutoSize = true;
                button.Margin = new Padding(3, 3, 18, 3);
                button.UseVisualStyleBackColor = true;
            }
            foreach (RadioButton button in new[] { sFiles, sFolders, sMusic, sDropbox, sGoogle })
            {
                button.CheckedChanged += SearchFor_CheckedChanged;
            }
            // 
            // lnkLogin
            // 
            lnkLogin.AutoSize = true;
            lnkLogin.Margin = new Padding(3, 6, 3, 3);
            lnkLogin.Name = nameof(lnkLogin);
            lnkLogin.Visible = false;
            lnkLogin.LinkClicked += lnkLogin_LinkClicked;
            // 
            // opt1, opt2, opt3, chk1 - chk4
            // 
            opt1.Checked = true;
            opt1.Name = nameof(opt1);
            opt2.Name = nameof(opt2);
            opt3.Name = nameof(opt3);
            chk1.Name = nameof(chk1);
            chk2.Name = nameof(chk2);
            chk3.Name = nameof(chk3);
            chk4.Name = nameof(chk4);
            // 
            // grpPaths
            // 
            grpPaths.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grpPaths.Controls.Add(lstPaths);
            grpPaths.Controls.Add(btn_lAddPath);
            grpPaths.Controls.Add(btn_lRemove);
            grpPaths.Controls.Add(btn_ClearAll);
            grpPaths.Controls.Add(btn_lPaste);
            grpPaths.Location = new Point(8, 152);
            grpPaths.Name = nameof(grpPaths);
            grpPaths.Size = new Size(800, 200);
            grpPaths.TabIndex = 6;
            grpPaths.TabStop = false;
            // 
            // lstPaths: the path, then the kind, mask, size and date of each location.
            // 
            lstPaths.AllowDrop = true;
            lstPaths.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstPaths.CheckBoxes = true;
            foreach (int width in new[] { 330, 90, 90, 80, 80 })
            {
                lstPaths.Columns.Add(new ColumnHeader { Width = width });
            }
            lstPaths.FullRowSelect = true;
            lstPaths.HideSelection = false;
            lstPaths.Location = new Point(10, 20);
            lstPaths.Name = nameof(lstPaths);
            lstPaths.Size = new Size(680, 170);
            lstPaths.TabIndex = 0;
            lstPaths.View = View.Details;
            lstPaths.DragEnter += lstPaths_DragEnter;
            lstPaths.DragDrop += lstPaths_DragDrop;
            // 
            // btn_lAddPath, btn_lRemove, btn_ClearAll, btn_lPaste
            // 
            Button[] buttons = { btn_lAddPath, btn_lRemove, btn_ClearAll, btn_lPaste };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Anchor = AnchorStyles.Top | AnchorStyles.Right;
                buttons[i].BackColor = Color.Lavender;
                buttons[i].FlatAppearance.BorderColor = Color.LightSteelBlue;
                buttons[i].FlatStyle = FlatStyle.Flat;
                buttons[i].Location = new Point(698, 20 + 34 * i);
                buttons[i].Size = new Size(92, 28);
                buttons[i].TabIndex = i + 1;
                buttons[i].UseVisualStyleBackColor = false;
            }
            btn_lAddPath.Name = nameof(btn_lAddPath);
            btn_lAddPath.Click += btn_lAddPath_Click;
            btn_lRemove.Name = nameof(btn_lRemove);
            btn_lRemove.Click += btn_lRemove_Click;
            btn_ClearAll.Name = nameof(btn_ClearAll);
            btn_ClearAll.Click += btn_ClearAll_Click;
            btn_lPaste.Name = nameof(btn_lPaste);
            btn_lPaste.Click += btn_lPaste_Click;
            // 
            // FileListControl
            // 
            Controls.AddRange(new Control[] { lblSearchFor, pnlSearchFor, lblSearchMethod, pnlSearchMethod, lblSearchFilter, pnlSearchFilter, grpPaths });
            Name = nameof(FileListControl);
            Size = new Size(816, 358);
            pnlSearchFor.ResumeLayout(false);
            pnlSearchFor.PerformLayout();
            pnlSearchMethod.ResumeLayout(false);
            pnlSearchMethod.PerformLayout();
            pnlSearchFilter.ResumeLayout(false);
            pnlSearchFilter.PerformLayout();
            grpPaths.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// ApplyLanguage checks the button of the kind already chosen, which refreshes the captions
        /// only; a kind other than AppState.SearchFor is also stored in the settings and announced.
        /// </summary>
        private void SearchFor_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (!button.Checked)
            {
                return;
            }
            string kind = (string)button.Tag;
            ShowOptions(kind);
            if (kind == AppState.SearchFor)
            {
                return;
            }
            AppState.SearchFor = kind;
            AppState.xSettings.SetValue(StringTable.GetString(1916), kind);
            AppState.xSettings.Save();
            _ = FileListChanged?.Invoke();
        }

        /// <summary>
        /// Captions of the methods and criteria for a search kind, as the scan reads them: files
        /// and the two clouds compare contents or only the ticked criteria (folder, name, size,
        /// date), folders compare the folders or the files in them (name, size, date), music
        /// compares tags or audio (title, artist, album, length). Entry 0 marks a box the kind
        /// doesn't use (opt3 serves files alone, and the scan clears chk4 for folders); it is
        /// hidden, and a hidden opt3 hands its check to opt1.
        /// </summary>
        private void ShowOptions(string kind)
        {
            bool files = kind == StringTable.GetString(1692);
            int[] entries = files ? new[] { 700, 701, 702, 707, 708, 709, 710 }
                : kind == StringTable.GetString(1700) ? new[] { 703, 704, 0, 708, 709, 710, 0 }
                : kind == StringTable.GetString(1712) ? new[] { 705, 706, 0, 711, 712, 713, 714 }
                : new[] { 700, 702, 0, 707, 708, 709, 710 };
            Control[] boxes = { opt1, opt2, opt3, chk1, chk2, chk3, chk4 };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxes[i].Visible = entries[i] != 0;
                boxes[i].Text = entries[i] == 0 ? "" : AppState.Lang.GetValue(entries[i].ToString(), "");
            }
            if (!files && opt3.Checked)
            {
                opt1.Checked = true;
            }
            // StartAsyncOperation relabels the link and sets its Tag to 1 once the Drive token is
            // kept; that label stays.
            lnkLogin.Visible = kind == StringTable.GetString(1092);
            if (!Equals(lnkLogin.Tag, 1))
            {
                lnkLogin.Text = AppState.Lang.GetValue("715", "");
            }
        }

        private void lnkLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _ = FileListChanged?.Invoke();
        }

        /// <summary>
        /// Google Drive folders are picked in the tree DriveClient fills (a node's FullPath is the
        /// folder's path, its Tag the folder's id). Dropbox folders have no picker: the location is
        /// the whole Dropbox, the separator every folder path of ScanForm's listing starts with.
        /// Local folders come from a folder dialog.
        /// </summary>
        private void btn_lAddPath_Click(object sender, EventArgs e)
        {
            if (AppState.SearchFor == StringTable.GetString(1092))
            {
                DriveFolderPicker picker = AppForms.frmPickFolder;
                if (picker.ShowDialog(this) == DialogResult.OK && picker.tvFolders.SelectedNode != null)
                {
                    AddPath(picker.tvFolders.SelectedNode.FullPath, Conversions.ToString(picker.tvFolders.SelectedNode.Tag));
                }
            }
            else if (AppState.SearchFor == StringTable.GetString(1096))
            {
                AddPath(StringTable.GetString(2264), null);
            }
            else
            {
                using (var dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        AddPath(dialog.SelectedPath, null);
                    }
                }
            }
        }

        private void btn_lRemove_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lstPaths.SelectedItems.Cast<ListViewItem>().ToList())
            {
                lstPaths.Items.Remove(item);
            }
        }

        private void btn_ClearAll_Click(object sender, EventArgs e)
        {
            lstPaths.Items.Clear();
        }

        /// <summary>
        /// Takes the clipboard's file list, or else its text one path a line (Mono reports a file
        /// list for plain text too, and then gives none).
        /// </summary>
        private void btn_lPaste_Click(object sender, EventArgs e)
        {
            AddFolders((Clipboard.ContainsFileDropList() ? Clipboard.GetFileDropList() : null)?.Cast<string>()
                ?? Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }

        private void lstPaths_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        internal void lstPaths_DragDrop(object sender, DragEventArgs e)
        {
            AddFolders((string[])e.Data.GetData(DataFormats.FileDrop));
        }

        /// <summary>
        /// Pasted and dropped paths: the folders are added, files and anything else are left out.
        /// </summary>
        private void AddFolders(IEnumerable<string> paths)
        {
            foreach (string path in paths ?? Enumerable.Empty<string>())
            {
                if (Directory.Exists(path))
                {
                    AddPath(path, null);
                }
            }
        }

        /// <summary>
        /// Adds a checked location. Its text is the path; its sub-items are the kind, mask, size
        /// and date that ScanButton_Click reads, here a location to search with every file, no
        /// size bound and all dates; its Tag is the folder's id where the source has one.
        /// </summary>
        internal void AddPath(string path, string pathId)
        {
            var item = new ListViewItem(new[] { path, StringTable.GetString(1992), StringTable.GetString(900), StringTable.GetString(1948), StringTable.GetString(1952) });
            item.Checked = true;
            item.Tag = pathId;
            lstPaths.Items.Add(item);
        }
    }
}

/*
 * Finds duplicate files by grouping the scanned list by size, hashing only files whose size is
 * shared, then grouping those by hash. ScanDuplicates reads FilesDB, appends results to DupesList,
 * and publishes progress and totals through vStatus1, vStatus2, vDupesCnt and vDupesSize. It
 * checks DoCancel between files and groups. With CtlList1.chk2 checked it collects files without a
 * match instead of duplicate groups. UpdatePreview shows a thumbnail of a selected picture in
 * Preview1.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace DuplicateFinder
{
    public partial class MainForm
        : Forms.FormBase
    {
        private void ScanDuplicates()
        {
            // When q6hvuxGDv1(444) returns true the method does nothing; the scan runs only in the
            // else branch.
            if (AppSupport.StringTable.q6hvuxGDv1(444))
            {
            }
            else
            {
                // Group numbers are local to one call, so reported groups are numbered 1, 2, 3 in
                // the order found.
                int grp = default;
                if (CtlList1.chk2.Checked)
                {
                    // A size that occurs once cannot have a duplicate, so in this mode those files
                    // go straight into DupesList, sorted by name, without hashing.
                    FileScanner.AppState.DupesList.AddRange(FileScanner.AppState.FilesDB.GroupBy(x => x.FileSize).Where(g => g.Count() == 1).SelectMany(g => g).OrderBy(x => x.FileName));

                }
                int checkedCount = 0;
                // Only sizes shared by two or more files are hashed, which avoids reading files
                // that cannot match.
                foreach (var dupSet in FileScanner.AppState.FilesDB
          .GroupBy(r => r.FileSize, (size, files) => new { FileSize = size, Group = files })
          .Where(gr => gr.Group.Count() > 1))
                {
                    if (DoCancel) { break; }

                    foreach (var file in dupSet.Group)
                    {
                        if (DoCancel) { break; }

                        file.FileHASH = FileScanner.AppState.ComputeFileHmacSha1(file.Path + file.FileName);
                        var hashed = ++checkedCount;
                        // For example 50 hashed of 200 total gives 50 / 200.0 * 100 = 25 for the
                        // percentage format.
                        vStatus1 = AppSupport.StringTable.CXtvlDkCPA(3608) + Conversions.ToString(hashed) + AppSupport.StringTable.CXtvlDkCPA(3612) + Conversions.ToString(vTotFiles) + AppSupport.StringTable.CXtvlDkCPA(3616) + string.Format(AppSupport.StringTable.CXtvlDkCPA(3620), hashed / (double)vTotFiles * 100d);
                    }
                    // A cancel inside the group leaves files unhashed; they are not grouped.
                    if (DoCancel) { break; }

                    if (CtlList1.chk2.Checked)
                    {
                        // Within one size group, a hash that occurs once marks a file with no
                        // copy; totals are recomputed from the whole list after each group.
                        FileScanner.AppState.DupesList.AddRange(dupSet.Group.GroupBy(file => file.FileHASH).Where(g => g.Count() == 1).SelectMany(g => g).OrderBy(file => file.FileName));
                        vDupesCnt = FileScanner.AppState.DupesList.Count;
                        vDupesSize = FileScanner.AppState.DupesList.Sum(x => x.FileSize);
                        vStatus2 = string.Format(AppSupport.StringTable.CXtvlDkCPA(3624), vTotFiles, vDupesCnt, FileScanner.AppState.FormatFileSize(vDupesSize));

                    }
                    else
                    {
                        // Sorting by name first makes the alphabetically first file lead each hash
                        // group, and that file is the one not counted as a duplicate below.
                        foreach (var dupGrp in dupSet.Group.OrderBy(file => file.FileName)
                        .GroupBy(r => r.FileHASH, (hash, files) => new { FileHASH = hash, Group = files })
                                .Where(gr => gr.Group.Count() > 1))
                        {
                            bool found = false;
                            var protectedCount = 0;
                            foreach (var file in dupGrp.Group)
                            {
                                foreach (var x in FileScanner.AppState.ProtectFolders)
                                {
                                    // The lower-cased path prefix, cut to the entry's length, must
                                    // equal the entry, so only lower-case entries can match; the
                                    // break keeps one file from being counted twice.
                                    if (Strings.LCase(Strings.Mid(file.Path, 1, Strings.Len(x))) == x)
                                    {
                                        file.RowState = 4;
                                        found = true;
                                        protectedCount = ++protectedCount;
                                        break;
                                    }
                                }
                            }
                            if (!found) { continue; }
                            // A group where every file is protected is skipped.
                            if (dupGrp.Group.Count() == protectedCount) { continue; }
                            grp = ++grp;
                            var topfile = true;
                            foreach (var dfile in dupGrp.Group)
                            {
                                dfile.Grp = grp;
                                FileScanner.AppState.DupesList.Add(dfile);
                                // The first file is the kept copy; each later one adds to the
                                // totals, so three 10 MB files raise vDupesCnt by 2 and vDupesSize
                                // by 20 MB.
                                if (topfile) { topfile = !topfile; }
                                else
                                {
                                    vDupesCnt = ++vDupesCnt;
                                    vDupesSize += dfile.FileSize;
                                }
                                vStatus2 = string.Format(AppSupport.StringTable.CXtvlDkCPA(3624), vTotFiles, vDupesCnt, FileScanner.AppState.FormatFileSize(vDupesSize));

                            }
                        }
                    }
                }
            }

        }

        private void ShowSelection(string summary)
        {
            lblSel.Text = summary;
        }

        private void UpdatePreview(string path)
        {
            if (AppSupport.StringTable.q6hvuxGDv1(448))
            {
                try
                {
                    // Preview is skipped when Searched matches either table string or the preview
                    // option is off; the non-short-circuit | evaluates all three tests.
                    bool noPreview = Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1096), false) == 0 | Operators.CompareString(FileScanner.AppState.Searched, AppSupport.StringTable.CXtvlDkCPA(1092), false) == 0 | !mPreview.Checked;
                    if (!noPreview)
                    {
                        bool isPicture = FileScanner.AppState.PicFormats.Contains(FileScanner.AppState.GetFileNameFromPath(path).ToLower());
                        if (isPicture)
                        {
                            Preview1.lblNoPreview.Visible = false;
                            Image thumbnail = Imaging.ThumbnailMaker.MakeThumbnail(path, 250, 250);
                            // Thumbnails under 100 pixels on either side are shown centered at
                            // their own size rather than enlarged.
                            if (thumbnail.Height < 100 | thumbnail.Width < 100)
                            {
                                Preview1.imgPreview.SizeMode = PictureBoxSizeMode.CenterImage;
                            }
                            else
                            {
                                Preview1.imgPreview.SizeMode = PictureBoxSizeMode.Zoom;
                            }
                            // The previous image is disposed before replacement so its GDI
                            // resources are released at once.
                            Preview1.imgPreview.Image?.Dispose();
                            Preview1.imgPreview.Image = thumbnail;
                        }
                        else
                        {
                            Preview1.lblNoPreview.Visible = true;
                            Preview1.imgPreview.Image = null;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception falls back to the no-preview label; SetProjectError and
                    // ClearProjectError keep the VB Err object in step.
                    ProjectData.SetProjectError(ex);
                    Preview1.lblNoPreview.Visible = true;
                    Preview1.imgPreview.Image = null;
                    ProjectData.ClearProjectError();
                }
            }
        }
    }
}

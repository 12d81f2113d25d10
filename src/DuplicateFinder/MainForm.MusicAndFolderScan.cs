/*
 * Finds duplicates in the scanned entries in AppState.FilesDB, either as audio files or as
 * folders, and appends every entry of each duplicate group to AppState.DupesList with a shared Grp
 * number. For music, a per-path tag cache is consulted first; otherwise a temporary copy is opened
 * with TagLib, its tags are stripped, and the copy is hashed. For folders, a grouping key is built
 * from the options ticked in CtlList1. Both methods poll DoCancel once per entry and update the
 * vStatus fields as they go, then group and count duplicates in the same way.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using FileScanner;
using Forms;

namespace DuplicateFinder
{
    public partial class MainForm : FormBase
    {
        private void ReadTagsAndFindDuplicates()
        {
            int thisGrp = 0;

            // The cache is keyed by full path; a stored value holds hash, size, timestamp, title,
            // artist, album, genre, length and bitrate, joined by semicolons.
            Language tagCache = new Language();
            bool need2save = false;

            tagCache.Open("ReadOnly", false);

            int Cnt = 0;

            foreach (var file in AppState.FilesDB)
            {
                if (DoCancel) break;

                bool needChk = true;

                // Any value other than the "-" fallback means a cached entry exists for this path.
                if (tagCache.GetValue(file.Path + file.FileName, "-") != "-")
                {
                    try
                    {
                        string[] thisOpt = Strings.Split(tagCache.GetValue(file.Path + file.FileName, ""), ";", -1, CompareMethod.Binary);
                        // The cached fields are reused only while size and timestamp still match;
                        // a short or malformed entry throws on indexing, is swallowed, and leaves
                        // needChk true, so the file is read again.
                        if (file.FileSize == Conversion.Val(thisOpt[1]) & file.DateTime.ToString() == thisOpt[2])
                        {
                            file.FileHASH = thisOpt[0];
                            file.Title = thisOpt[3];
                            file.Artist = thisOpt[4];
                            file.Album = thisOpt[5];
                            file.Genre = thisOpt[6];
                            file.Length = thisOpt[7];
                            file.Bitrate = thisOpt[8];

                            needChk = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        ProjectData.ClearProjectError();
                    }
                }

                if (needChk)
                {
                    string sTempPath = System.IO.Path.GetTempPath();
                    Guid g1 = Guid.NewGuid();
                    // The GUID prefix keeps copies of equally named files from different folders
                    // from colliding in the temp folder.
                    string sTemp2FN = sTempPath + g1.ToString() + file.FileName;
                    try
                    {
                        File.Copy(file.Path + file.FileName, sTemp2FN);
                        // Tags are read and stripped on the copy, so the original file is never
                        // modified.
                        using (var fi = TagLib.File.Create(sTemp2FN))
                        {
                            file.Title = fi.Tag.Title;

                            foreach (var a in fi.Tag.Performers)
                            {
                                file.Artist = a;
                                break;
                            }

                            foreach (var a in fi.Tag.Genres)
                            {
                                file.Genre = a;
                                break;
                            }

                            file.Album = fi.Tag.Album;
                            file.Length = AppState.FormatDuration(fi.Properties.Duration);
                            file.Bitrate = Conversions.ToString(fi.Properties.AudioBitrate);

                            // remove id3 info
                            fi.RemoveTags(TagLib.TagTypes.AllTags);
                            fi.Save();
                        }

                        // get DB Info
                        file.FileHASH = AppState.ComputeFileSha1(sTemp2FN);

                        // If copying, reading or saving throws, the catch below deletes the
                        // temporary copy instead.
                        File.Delete(sTemp2FN);

                        tagCache.SetValue(
                               file.Path + file.FileName,
                               string.Format("{0};{1};{2};{3};{4};{5};{6};{7};{8}",
                                    file.FileHASH,
                                    file.FileSize,
                                    file.DateTime,
                                    file.Title,
                                    file.Artist,
                                    file.Album,
                                    file.Genre,
                                    file.Length,
                                    file.Bitrate)
                               );

                        // Flags that a cache entry was written, so the cache is saved only when it
                        // changed.
                        need2save = true;
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        File.Delete(sTemp2FN);
                        ProjectData.ClearProjectError();
                    }
                }

                Cnt += 1;
                vStatus1 = "cekam na vysledky: prave testuju " + Conversions.ToString(Cnt) + " / " + Conversions.ToString(vTotFiles) + " / ";
                vStatus2 = string.Format("{0} souboru", vTotFiles);
            }

            // Files that failed to copy or read, or that were never reached after a cancel, and
            // have no hash are dropped so they cannot all group together under an empty key.
            AppState.FilesDB.RemoveAll(x => string.IsNullOrEmpty(x.FileHASH));

            // sort DB
            foreach (var grp in AppState.FilesDB.OrderBy(x => x.FileName).
                GroupBy(y => { y.Grp = 0; return y.FileHASH; }, (key, items) => new { Key = key, Group = items }).Where(z => z.Group.Count() > 1))
            {
                thisGrp += 1;
                bool first = true;
                foreach (var f in grp.Group)
                {
                    f.Grp = thisGrp;
                    AppState.DupesList.Add(f);

                    // The first entry of a group, by file name order, counts as the original. For
                    // three 5 MB copies, vDupesCnt rises by 2 and vDupesSize by 10 MB.
                    if (first == true)
                    {
                        first = false;
                    }
                    else
                    {
                        vDupesCnt += 1;
                        vDupesSize += f.FileSize;
                    }

                    vStatus2 = string.Format("{0} souboru / {1} Duplicit / {2} místa", vTotFiles, vDupesCnt, AppState.FormatFileSize(vDupesSize));
                }
            }

            // Saving happens after grouping, including when the loop ended early through DoCancel.
            if (need2save)
                tagCache.Save();
        }

        private void ScanFoldersAndFindDuplicates()
        {
            int thisGrp = 0;

            int Cnt = 0;

            foreach (var file in AppState.FilesDB)
            {
                if (DoCancel) break;

                try
                {
                    // Each entry is treated as a directory. If it cannot be read, the catch keeps
                    // the entry's previous counts, timestamp and size.
                    DirectoryInfo d1 = new DirectoryInfo(file.Path + file.FileName);
                    file.Folders = d1.GetDirectories().Count();
                    file.Files = d1.GetFiles().Count();
                    file.DateTime = d1.LastAccessTime;

                    long folderSize = 0;

                    // Only files directly inside the folder are summed; subfolder contents are not
                    // included in FileSize.
                    foreach (FileInfo fi in d1.GetFiles())
                        folderSize += fi.Length;

                    file.FileSize = folderSize;
                }
                catch (Exception ex)
                {
                    ProjectData.SetProjectError(ex);
                    ProjectData.ClearProjectError();
                }

                // The "\0" separators stop adjacent fields from running together, so a name and a
                // size cannot combine into the same key by accident. With no box ticked, SortItem
                // is left as it was.
                if (CtlList1.chk1.Checked) file.SortItem += file.FileName.ToLower() + "\0";
                if (CtlList1.chk2.Checked) file.SortItem += file.FileSize.ToString() + "\0";
                if (CtlList1.chk3.Checked) file.SortItem += file.DateTime.ToString();

                Cnt += 1;
                vStatus1 = "cekam na vysledky: prave testuju " + Conversions.ToString(Cnt) + " / " + Conversions.ToString(vTotFiles) + " / ";
                vStatus2 = "";
            }

            // sort DB
            foreach (var grp in AppState.FilesDB.OrderBy(x => x.FileName).
                GroupBy(y => { y.Grp = 0; return y.SortItem; }, (key, items) => new { Key = key, Group = items }).Where(z => z.Group.Count() > 1))
            {
                thisGrp += 1;
                bool first = true;
                foreach (var f in grp.Group)
                {
                    f.Grp = thisGrp;
                    AppState.DupesList.Add(f);

                    if (first == true)
                    {
                        first = false;
                    }
                    else
                    {
                        vDupesCnt += 1;
                        vDupesSize += f.FileSize;
                    }

                    vStatus2 = string.Format("{0} souboru / {1} Duplicit / {2} místa", vTotFiles, vDupesCnt, AppState.FormatFileSize(vDupesSize));
                }
            }
        }
    }
}

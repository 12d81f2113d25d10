using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FileScanner;
using FileEntry = DupeModels.FileEntry;
using FormBase = Forms.FormBase;
using StringTable = AppSupport.StringTable;

namespace DuplicateFinder
{
	public partial class MainForm : FormBase
	{
		/// <summary>
		/// Gives each file a key made from the fields ticked in CtlList1, then lists every key
		/// shared by two or more files as one numbered group in AppState.DupesList.
		/// </summary>
		private void BuildSortKeysAndGroupDuplicates()
		{
			if (StringTable.q6hvuxGDv1(428))
			{
				int groupNumber = 0;
				checked
				{
					foreach (FileEntry file in AppState.FilesDB)
					{
						if (DoCancel)
						{
							break;
						}
						if (CtlList1.chk1.Checked)
						{
							// Fields are lowercased so folder and name match whatever their case.
							// Each field ends with a NUL character so fields can't run together:
							// "ab"+"c" and "a"+"bc" give different keys.
							file.SortItem = file.SortItem + AppState.GetParentFolder(file.FileName).ToLower() + "\0";
						}
						if (CtlList1.chk2.Checked)
						{
							file.SortItem = file.SortItem + AppState.GetFileNameFromPath(file.FileName).ToLower() + "\0";
						}
						if (CtlList1.chk3.Checked)
						{
							file.SortItem = file.SortItem + file.FileSize + "\0";
						}
						if (CtlList1.chk4.Checked)
						{
							try
							{
								// If the format string from the table is rejected, the date falls
								// back to its default text, so the file still gets a date part.
								file.SortItem = file.SortItem + file.DateTime.ToString(StringTable.CXtvlDkCPA(3604)).ToLower();
							}
							catch (Exception ex)
							{
								ProjectData.SetProjectError(ex);
								file.SortItem = file.SortItem + file.DateTime.ToString().ToLower();
								ProjectData.ClearProjectError();
							}
						}
					}
					// Sorting first keeps the groups in key order, because grouping keeps the
					// order in which keys first appear, so group numbers rise with the key. Keys
					// seen only once are dropped.
					IEnumerable<IGrouping<string, FileEntry>> duplicateGroups = from x in AppState.FilesDB
					orderby x.SortItem
					group x by x.SortItem into x
					where x.Count() > 1
					select x;
					int processed = 0;
					foreach (IGrouping<string, FileEntry> group in duplicateGroups)
					{
						groupNumber++;
						bool isFirst = true;
						foreach (FileEntry entry in group)
						{
							entry.Grp = groupNumber;
							AppState.DupesList.Add(entry);
							// The first file of a group is the one kept, and only the extra copies
							// count toward vDupesCnt and vDupesSize: three 10 MB files give 2
							// dupes and 20 MB.
							if (isFirst)
							{
								isFirst = false;
							}
							else
							{
								vDupesCnt++;
								vDupesSize += entry.FileSize;
							}
							processed++;
							// The percentage is taken over all files: 50 of 200 shows 25. It is
							// computed in double, so a vTotFiles of 0 does not throw.
							vStatus1 = StringTable.CXtvlDkCPA(3628) + Conversions.ToString(processed) + StringTable.CXtvlDkCPA(3612) + Conversions.ToString(vTotFiles) + StringTable.CXtvlDkCPA(3616) + string.Format(StringTable.CXtvlDkCPA(3620), (double)processed / (double)vTotFiles * 100.0);
							vStatus2 = string.Format(StringTable.CXtvlDkCPA(3624), vTotFiles, vDupesCnt, AppState.FormatFileSize(vDupesSize));
						}
					}
				}
			}
		}
		/// <summary>
		/// Reads title, artist, genre, album, length and bitrate with TagLib. Files are keyed on
		/// the ticked tag fields and grouped by shared key, in the same way as
		/// BuildSortKeysAndGroupDuplicates.
		/// </summary>
		private void ReadTagsAndGroupDuplicates()
		{
			int groupNumber = 0;
			checked
			{
				if (StringTable.q6hvuxGDv1(432))
				{
	
				}
				else
				{
					int processed = 0;
					foreach (FileEntry file in AppState.FilesDB)
					{
						try
						{
							if (DoCancel)
							{
								break;
							}
							using (TagLib.File tagFile = TagLib.File.Create(file.Path + file.FileName))
							{
								file.Title = tagFile.Tag.Title;
								string[] performers = tagFile.Tag.Performers;
								int lastPerformer = performers.Length - 1;
								int performerIndex = 0;
								// Runs at most once. It takes only the first performer and leaves
								// Artist unchanged when there is none; the genre loop below works
								// the same way.
								while (performerIndex <= lastPerformer)
								{
									file.Artist = performers[performerIndex];
									break;
								}
								string[] genres = tagFile.Tag.Genres;
								int lastGenre = genres.Length - 1;
								int genreIndex = 0;
								while (genreIndex <= lastGenre)
								{
									file.Genre = genres[genreIndex];
									break;
								}
								file.Album = tagFile.Tag.Album;
								file.Length = AppState.FormatDuration(tagFile.Properties.Duration);
								file.Bitrate = Conversions.ToString(tagFile.Properties.AudioBitrate);
								if (CtlList1.chk1.Checked)
								{
									file.SortItem = file.SortItem + file.Title + "\0";
								}
								if (CtlList1.chk2.Checked)
								{
									file.SortItem = file.SortItem + file.Artist + "\0";
								}
								if (CtlList1.chk3.Checked)
								{
									file.SortItem = file.SortItem + file.Album + "\0";
								}
								if (CtlList1.chk4.Checked)
								{
									file.SortItem = file.SortItem + file.Length;
								}
							}
							// Counts only files whose tags were read; a failing file goes to the
							// catch without advancing the count.
							processed++;
							vStatus1 = StringTable.CXtvlDkCPA(3632) + Conversions.ToString(processed) + StringTable.CXtvlDkCPA(3612) + Conversions.ToString(vTotFiles) + StringTable.CXtvlDkCPA(3636);
							vStatus2 = string.Format(StringTable.CXtvlDkCPA(3640), vTotFiles);
						}
						catch (Exception ex)
						{
							ProjectData.SetProjectError(ex);
							// A file whose tags failed part way is dropped below with the untagged
							// ones.
							file.Title = file.Artist = file.Album = file.Genre = null;
							ProjectData.ClearProjectError();
						}
					}
	
					// Files with none of the four tags can't be compared by tag, so they are
					// removed before grouping.
					AppState.FilesDB.RemoveAll((FileEntry f) => string.IsNullOrEmpty(f.Title) && string.IsNullOrEmpty(f.Album) && string.IsNullOrEmpty(f.Artist) && string.IsNullOrEmpty(f.Genre));
	
					// An empty ticked field would make every file lacking it share that part of
					// the key, so such files are dropped.
					if (CtlList1.chk1.Checked)
					{
						AppState.FilesDB.RemoveAll((FileEntry f) => string.IsNullOrEmpty(f.Title));
					}
					if (CtlList1.chk2.Checked)
					{
						AppState.FilesDB.RemoveAll((FileEntry f) => string.IsNullOrEmpty(f.Artist));
					}
					if (CtlList1.chk3.Checked)
					{
						AppState.FilesDB.RemoveAll((FileEntry f) => string.IsNullOrEmpty(f.Album));
					}
					IEnumerable<IGrouping<string, FileEntry>> duplicateGroups = from x in AppState.FilesDB
					orderby x.SortItem
					group x by x.SortItem into x
					where x.Count() > 1
					select x;
					foreach (IGrouping<string, FileEntry> group in duplicateGroups)
					{
						groupNumber++;
						bool isFirst = true;
						foreach (FileEntry entry in group)
						{
							entry.Grp = groupNumber;
							AppState.DupesList.Add(entry);
							if (isFirst)
							{
								isFirst = false;
							}
							else
							{
								vDupesCnt++;
								vDupesSize += entry.FileSize;
							}
							vStatus2 = string.Format(StringTable.CXtvlDkCPA(3644), vTotFiles, vDupesCnt, AppState.FormatFileSize(vDupesSize));
						}
					}
				}
			}
		}
	}
}

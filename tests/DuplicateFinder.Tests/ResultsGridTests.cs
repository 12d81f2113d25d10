/*
 * Binds results lists to ResultsGridControl on a shown form and calls its private event handlers
 * by reflection. The checks cover which columns the grid hides, how it formats sizes, how Space
 * marks selected rows and how sorting colours groups. They also cover how a click raises
 * PathActivated and how the post-paint step styles marked rows. The rows come from
 * AppState.DupesList, and the asserts read marks back from that list after the grid acts.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GridControls;
using Binding;
using DupeModels;
using FileScanner;
using Xunit;

namespace DuplicateFinder.Tests
{
    public class ResultsGridTests
    {
        [Fact]
        public void ABoundResultsListShowsHidesFormatsMarksAndColoursItsRows()
        {
            AppState.DupesList = new List<FileEntry>
            {
                new FileEntry { FileName = "a.txt", Path = "/d1/", FileSize = 1536, Grp = 1 },
                new FileEntry { FileName = "a.txt", Path = "/d2/", FileSize = 1536, Grp = 1, RowState = 1 },
                new FileEntry { FileName = "b.txt", Path = "/d1/", FileSize = 10, Grp = 2 },
            };
            // The form gives the grid a parent and so a BindingContext, which DataGridView needs
            // before a DataSource produces rows.
            using (var form = new Form())
            using (var grid = new ResultsGridControl())
            {
                form.Controls.Add(grid);
                form.Show();
                string activated = null;
                grid.PathActivated += path => activated = path;
                grid.dgv.DataSource = new BindableCollection<FileEntry>(AppState.DupesList);

                Assert.False(grid.dgv.Columns["RowState"].Visible);
                Assert.False(grid.dgv.Columns["FileID"].Visible);
                Assert.Equal("Path", grid.dgv.Columns["Path"].HeaderText);
                // The size cell's formatted value must match AppState.FormatFileSize for the same
                // 1536 bytes.
                Assert.Equal(AppState.FormatFileSize(1536), grid.dgv.Rows[0].Cells["FileSize"].FormattedValue);

                // Space marks the selected rows that may be marked; a protected row (state 1) keeps
                // its mark.
                grid.dgv.Rows[0].Selected = true;
                grid.dgv.Rows[1].Selected = true;
                typeof(ResultsGridControl).GetMethod("dgv_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { grid.dgv, new KeyEventArgs(Keys.Space) });
                Assert.True(AppState.DupesList[0].Mark);
                Assert.False(AppState.DupesList[1].Mark);

                // After sorting, the two group-1 rows share a back colour and the group-2 row has
                // a different one.
                typeof(ResultsGridControl).GetMethod("dgv_Sorted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { grid.dgv, System.EventArgs.Empty });
                Assert.Equal(grid.dgv.Rows[0].DefaultCellStyle.BackColor, grid.dgv.Rows[1].DefaultCellStyle.BackColor);
                Assert.NotEqual(grid.dgv.Rows[0].DefaultCellStyle.BackColor, grid.dgv.Rows[2].DefaultCellStyle.BackColor);

                // A left mouse-up on row 2's FileName cell raises PathActivated with Path and
                // FileName joined, here /d1/ and b.txt.
                typeof(ResultsGridControl).GetMethod("dgv_CellMouseUp", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { grid.dgv, new DataGridViewCellMouseEventArgs(grid.dgv.Columns["FileName"].Index, 2, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)) });
                Assert.Equal("/d1/b.txt", activated);
            }
        }

        [Fact]
        public void AnUnmarkedRowLosesItsStrikeoutAndRepaintsMakeNoNewFonts()
        {
            // Both rows have RowState 4; only the first is marked.
            AppState.DupesList = new List<FileEntry>
            {
                new FileEntry { FileName = "a.txt", Path = "/d1/", Grp = 1, RowState = 4, Mark = true },
                new FileEntry { FileName = "a.txt", Path = "/d2/", Grp = 1, RowState = 4 },
            };
            using (var form = new Form())
            using (var grid = new ResultsGridControl())
            {
                form.Controls.Add(grid);
                form.Show();
                grid.dgv.DataSource = new BindableCollection<FileEntry>(AppState.DupesList);
                DataGridViewRow row = grid.dgv.Rows[0];
                // Calls the private dgv_RowPostPaint for row 0, passing the row's own
                // DefaultCellStyle, and returns the font the handler leaves on the row.
                Font Paint()
                {
                    typeof(ResultsGridControl).GetMethod("dgv_RowPostPaint", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(grid, new object[] { grid.dgv, new DataGridViewRowPostPaintEventArgs(grid.dgv, null, Rectangle.Empty, Rectangle.Empty, 0, DataGridViewElementStates.None, "", row.DefaultCellStyle, true, false) });
                    return row.DefaultCellStyle.Font;
                }

                Font struck = Paint();
                Assert.True(struck.Strikeout);
                // A second paint returns the same Font object, so repaints reuse the struck-out
                // font instead of creating a new one each time.
                Assert.Same(struck, Paint());

                // A row of state 4 may be unmarked; it then shows as a free row again.
                row.Cells["Mark"].Value = false;
                Assert.False(Paint().Strikeout);
                // Once unmarked, the row goes back to a font without strikeout and the dark grey
                // 64,64,64 fore colour.
                Assert.Equal(Color.FromArgb(64, 64, 64), row.DefaultCellStyle.ForeColor);
            }
        }
    }
}

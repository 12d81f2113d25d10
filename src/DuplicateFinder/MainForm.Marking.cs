/*
 * Handles the marking commands for the duplicate list held in AppState.DupesList. Entries or grid
 * rows can be marked, unmarked, set to a state, cleared, inverted or all marked. Most handlers
 * read a late-bound property of the sender, with its name fetched from StringTable, to choose a
 * branch, so one handler can serve several menu items. Each handler that changes marks ends with
 * Grid1.RefreshSummary so the grid shows the new state. UpdateMarkMenu changes no marks; it only
 * shows, hides and relabels menu items according to AppState.Searched.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using AppSupport;
using DupeModels;
using FileScanner;
using Forms;
using RuntimeSupport;
namespace DuplicateFinder
{
    public partial class MainForm : FormBase
    {

        /// <summary>
        /// Builds a MarkFilter from the first selected grid row and picks a match predicate from
        /// the sender's property. It then applies one of three actions, chosen by mMarkSel1.Tag, to
        /// the matching entries of AppState.DupesList. A selected row must exist, because
        /// SelectedRows[0] is read without a check.
        /// </summary>
        private void ApplySelectionMarks(object sender, EventArgs e)
        {
            var filter = new MarkFilter(null);
            IEnumerable<FileEntry> matches = null;

            // When the sender's property equals string 3320, the filter value is the lower-cased
            // result of AppState.GetFileNameFromPath on the cell keyed 664. Any other value takes
            // the filter value from the cell keyed 668.
            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), new object[0], null, null, null), StringTable.GetString(3320), false))
            {

                filter.PathPrefix = AppState.GetFileNameFromPath(Conversions.ToString(Grid1.dgv.SelectedRows[0].Cells[StringTable.GetString(664)].Value)).ToLower();
            }
            else
            {
                DataGridViewCell cell = Grid1.dgv.SelectedRows[0].Cells[StringTable.GetString(668)];
                object[] args = new object[] { cell.Value };
                bool[] copyBack = new bool[] { true };
                // Late-bound static call on the type that AssemblyTypeLocator resolves, with the
                // cell value passed by reference. Setting copyBack to true asks the binder to
                // report whether the callee changed that argument.
                object result = NewLateBinding.LateGet(null, Type.GetTypeFromHandle(AssemblyTypeLocator.ResolveTypeHandle(16777397)), StringTable.GetString(3692), args, null, null, copyBack);
                if (copyBack[0])
                {
                    // When the binder flags the argument as changed, the new value is written back
                    // into the cell, so the grid keeps what the callee produced.
                    cell.Value = RuntimeHelpers.GetObjectValue(args[0]);

                }
                filter.PathPrefix = Conversions.ToString(result);
            }

            // The same property is read again to pick the predicate. Strings 3304 and 3224 both
            // pick PathEquals, 3312 and 3232 both pick PathStartsWith, and 3320 picks
            // FileNameEquals, the same value that chose the file-name source above.
            object mode = NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), new object[0], null, null, null);

            if (Operators.ConditionalCompareObjectEqual(mode, StringTable.GetString(3304), false) || Operators.ConditionalCompareObjectEqual(mode, StringTable.GetString(3224), false))
            {
                // Where is deferred: the predicate runs only when a loop below enumerates matches,
                // so filter must not change before then.
                matches = AppState.DupesList.Where(filter.PathEquals);
            }
            else if (Operators.ConditionalCompareObjectEqual(mode, StringTable.GetString(3312), false) || Operators.ConditionalCompareObjectEqual(mode, StringTable.GetString(3232), false))
            {
                matches = AppState.DupesList.Where(filter.PathStartsWith);
            }
            else if (Operators.ConditionalCompareObjectEqual(mode, StringTable.GetString(3320), false))
            {
                matches = AppState.DupesList.Where(filter.FileNameEquals);
            }

            // One tag value sets the state property (string 2036) to 1, and a second sets it to 0;
            // both clear the property named by 3696. Any other tag only touches the property named
            // by 656.
            if (Operators.ConditionalCompareObjectEqual(mMarkSel1.Tag, StringTable.GetString(3432), false))
            {
                foreach (object entry in matches)
                {
                    // Entries whose state equals 2 are skipped, so they keep both their state and
                    // their flag.
                    if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(entry, null, StringTable.GetString(2036), new object[0], null, null, null), 2, false))
                    {
                        NewLateBinding.LateSet(entry, null, StringTable.GetString(2036), new object[] { 1 }, null, null);
                        NewLateBinding.LateSet(entry, null, StringTable.GetString(3696), new object[] { false }, null, null);
                    }
                }
            }
            else if (Operators.ConditionalCompareObjectEqual(mMarkSel1.Tag, StringTable.GetString(3440), false))
            {
                foreach (object entry in matches)
                {
                    // Same guard as the branch above: entries in state 2 are left alone, and every
                    // other entry goes to state 0.
                    if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(entry, null, StringTable.GetString(2036), new object[0], null, null, null), 2, false))
                    {
                        NewLateBinding.LateSet(entry, null, StringTable.GetString(2036), new object[] { 0 }, null, null);
                        NewLateBinding.LateSet(entry, null, StringTable.GetString(3696), new object[] { false }, null, null);
                    }
                }
            }
            else
            {
                foreach (object entry in matches)
                {
                    // The fallback branch acts only on entries whose state is 0, so entries in
                    // states 1 and 2 keep their 656 property.
                    if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(entry, null, StringTable.GetString(2036), new object[0], null, null, null), 0, false))
                    {
                        // The value written is the boolean result of comparing the tag with string
                        // 3300. The tag 3300 therefore sets the property, and every other tag
                        // reaching this branch clears it.
                        NewLateBinding.LateSet(entry, null, StringTable.GetString(656), new object[] { Operators.CompareObjectEqual(mMarkSel1.Tag, StringTable.GetString(3300), false) }, null, null);
                    }
                }
            }
            Grid1.RefreshSummary();
        }

        /// <summary>
        /// Does the same three actions as ApplySelectionMarks, but on the cells of every selected
        /// grid row instead of on list entries. Each cell is reached late-bound: the row member
        /// named by 2140, indexed by a column key, gives a cell, and its member named by 2144 is
        /// read or set.
        /// </summary>
        private void ApplyGridMarks(object sender, EventArgs e)
        {
            if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), new object[0], null, null, null), StringTable.GetString(3452), false))
            {
                foreach (object row in Grid1.dgv.SelectedRows)
                {
                    // Rows whose state cell holds 2 are skipped. The comparison is late-bound, so
                    // the cell value is compared as an object against the number 2.
                    if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                    {
                        StringTable.GetString(2036)
                    }, null, null, null), null, StringTable.GetString(2144), new object[0], null, null, null), 2, false))
                    {
                        // Sets the state cell to 1 and then clears the cell keyed 656. The two
                        // writes always happen together for a row that passes the guard.
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                        {
                            StringTable.GetString(2036)
                        }, null, null, null), null, StringTable.GetString(2144), new object[]
                        {
                            1
                        }, null, null, false, true);
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                        {
                            StringTable.GetString(656)
                        }, null, null, null), null, StringTable.GetString(2144), new object[]
                        {
                            false
                        }, null, null, false, true);
                    }
                }
            }
            else if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), new object[0], null, null, null), StringTable.GetString(3464), false))
            {
                foreach (object row in Grid1.dgv.SelectedRows)
                {
                    if (Operators.ConditionalCompareObjectNotEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                    {
                        StringTable.GetString(2036)
                    }, null, null, null), null, StringTable.GetString(2144), new object[0], null, null, null), 2, false))
                    {
                        // Same pair of writes as the first branch, except that the state cell is
                        // set to 0.
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                        {
                            StringTable.GetString(2036)
                        }, null, null, null), null, StringTable.GetString(2144), new object[]
                        {
                            0
                        }, null, null, false, true);
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                        {
                            StringTable.GetString(656)
                        }, null, null, null), null, StringTable.GetString(2144), new object[]
                        {
                            false
                        }, null, null, false, true);
                    }
                }
            }
            else
            {
                foreach (object row in Grid1.dgv.SelectedRows)
                {
                    // Only rows whose state cell equals 0 are changed. Their 656 cell becomes true
                    // when the sender's property equals string 3344, and false otherwise.
                    if (Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                    {
                        StringTable.GetString(2036)
                    }, null, null, null), null, StringTable.GetString(2144), new object[0], null, null, null), 0, false))
                    {
                        NewLateBinding.LateSetComplex(NewLateBinding.LateGet(row, null, StringTable.GetString(2140), new object[]
                        {
                            StringTable.GetString(656)
                        }, null, null, null), null, StringTable.GetString(2144), new object[]
                        {
                            Operators.CompareObjectEqual(NewLateBinding.LateGet(sender, null, StringTable.GetString(1912), new object[0], null, null, null), StringTable.GetString(3344), false)
                        }, null, null, false, true);
                    }
                }
            }
            // Runs once after all selected rows are processed, even when no row passed its guard.
            Grid1.RefreshSummary();
        }

        /// <summary>
        /// Two values of AppState.Searched hide the separators and the select-by items. For those
        /// values mMarkAllDupes shows language text 184 when Searched is 1704 and text 185 when it
        /// is 2096. Any other value shows the items and text 84, and mSelByMusic appears only when
        /// Searched equals string 1712.
        /// </summary>
        private void UpdateMarkMenu(object sender, EventArgs e)
        {
            // The non-short-circuit | evaluates both comparisons, but neither has side effects, so
            // the result is the same as with ||.
            if (Operators.CompareString(AppState.Searched, StringTable.GetString(1704), false) == 0 | Operators.CompareString(AppState.Searched, StringTable.GetString(2096), false) == 0)
            {
                mMarkAllDupes.Text = ((Operators.CompareString(AppState.Searched, StringTable.GetString(1704), false) != 0) ? AppState.Lang.GetValue(Conversions.ToString(185), "") : AppState.Lang.GetValue(Conversions.ToString(184), ""));
                Separator2.Visible = false;
                Separator3.Visible = false;
                mSelByDate.Visible = false;
                mSelBySize.Visible = false;
                mSelByMusic.Visible = false;
                mSelByFileName.Visible = false;
                mSelByLocation.Visible = false;
                mSelByFileName.Visible = false;
            }
            else
            {
                Separator2.Visible = true;
                Separator3.Visible = true;
                mSelByDate.Visible = true;
                mSelBySize.Visible = true;
                mSelByFileName.Visible = true;
                mSelByLocation.Visible = true;
                mSelByFileName.Visible = true;
                mMarkAllDupes.Text = AppState.Lang.GetValue(Conversions.ToString(84), "");
                mSelByMusic.Visible = Operators.CompareString(AppState.Searched, StringTable.GetString(1712), false) == 0;
            }
        }

        private void ClearAllMarks(object sender, EventArgs e)
        {
            // The second button is the default, so with YesNo pressing Enter answers No. Only an
            // explicit Yes clears the marks.
            bool confirmed = Interaction.MsgBox(AppState.Lang.GetValue(Conversions.ToString(188), ""), MsgBoxStyle.DefaultButton2 | MsgBoxStyle.Information | MsgBoxStyle.YesNo, StringTable.GetString(2652)) == MsgBoxResult.Yes;
            if (confirmed)
            {
                // Mark is cleared on every entry whatever its RowState, unlike InvertMarks, which
                // skips entries outside state 0.
                foreach (FileEntry entry in AppState.DupesList)
                {
                    entry.Mark = false;
                }
                // The refresh sits inside the if, so declining the prompt leaves the grid
                // untouched.
                Grid1.RefreshSummary();
            }
        }

        private void InvertMarks(object sender, EventArgs e)
        {
            // Only entries with RowState 0 are flipped; for example, a marked entry in state 0
            // becomes unmarked, while any entry in another state keeps its Mark.
            foreach (FileEntry entry in AppState.DupesList)
            {
                if (entry.RowState == 0)
                {
                    entry.Mark = !entry.Mark;
                }
            }
            // The refresh runs even when no entry was in state 0.
            Grid1.RefreshSummary();
        }

        private void MarkAllDupes(object sender, EventArgs e)
        {
            // One search kind marks every entry outright. The other kinds delegate to
            // MarkDuplicatesBySortKey, using a key chosen by the search kind.
            if (Operators.CompareString(AppState.Searched, StringTable.GetString(1704), false) == 0)
            {
                // For this search kind the sort key is string 2848. The default branch below
                // passes 2852 instead.
                MarkDuplicatesBySortKey(StringTable.GetString(2848));
            }
            else if (Operators.CompareString(AppState.Searched, StringTable.GetString(2096), false) == 0)
            {
                // For this search kind, Mark is set on every entry regardless of RowState, with no
                // key-based choice.
                foreach (FileEntry entry in AppState.DupesList)
                {
                    entry.Mark = true;
                }
            }
            else
            {
                MarkDuplicatesBySortKey(StringTable.GetString(2852));
            }
            // Refresh runs on every path, including after MarkDuplicatesBySortKey.
            Grid1.RefreshSummary();
        }
    }
}

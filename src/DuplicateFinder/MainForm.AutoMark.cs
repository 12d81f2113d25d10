/*
 * Marks all but one entry in each duplicate group, using a sort rule chosen by key.
 * AppState.DupesList is ordered by the key's primary value with a row-state tiebreak, then grouped
 * by group id. Grouping keeps the sorted order, so the first item in each group is the top-ranked
 * one and is left alone. Each later item is changed through late binding only when a member it
 * reads equals 0, and the grid summary is refreshed afterwards.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.VisualBasic.CompilerServices;
using AppSupport;
using DupeModels;
using FileScanner;

namespace DuplicateFinder
{
	public partial class
MainForm : Forms.FormBase
	{
	        /// <summary>
	        /// sortKey is compared against StringTable.CXtvlDkCPA entries; an unmatched key leaves
	        /// groups null, so nothing is marked and the summary is not refreshed.
	        /// </summary>
	        private void MarkDuplicatesBySortKey(string sortKey)
	{

		// All work is skipped when this check returns false.
		if (StringTable.q6hvuxGDv1(500))
		{
			object groups = null;
			// Two keys share one ordering: descending by GetDateTime, then descending row state,
			// then ascending file-name length as a final tiebreak.
			if (sortKey == StringTable.CXtvlDkCPA(3704) || sortKey == StringTable.CXtvlDkCPA(3700))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetDateTime).ThenByDescending(DelegateCache.Instance.GetRowState).ThenBy(DelegateCache.Instance.GetFileNameLength).GroupBy(DelegateCache.Instance.GetGroupId, DelegateCache.Instance.CreateGroupIdGrouping);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3728))
			{
				// Each remaining branch uses one primary key, ascending or descending, with
				// descending row state as its only tiebreak, so items tied on both keep their list
				// order.
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetDateTimeForOldest).ThenByDescending(DelegateCache.Instance.GetRowStateForOldest).GroupBy(DelegateCache.Instance.GetGroupIdForOldest, DelegateCache.Instance.CreateGroupIdGroupingForOldest);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3732))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetFileSizeForSmallest).ThenByDescending(DelegateCache.Instance.GetRowStateForSmallest).GroupBy(DelegateCache.Instance.GetGroupIdForSmallest, DelegateCache.Instance.CreateGroupIdGroupingForSmallest);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3736))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetFileSizeForLargest).ThenByDescending(DelegateCache.Instance.GetRowStateForLargest).GroupBy(DelegateCache.Instance.GetGroupIdForLargest, DelegateCache.Instance.CreateGroupIdGroupingForLargest);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3740))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetLength).ThenByDescending(DelegateCache.Instance.GetRowStateForLength).GroupBy(DelegateCache.Instance.GetGroupIdForLength, DelegateCache.Instance.CreateGroupIdGroupingForLength);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3744))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetBitrateValue).ThenByDescending(DelegateCache.Instance.GetRowStateForBitrate).GroupBy(DelegateCache.Instance.GetGroupIdForBitrate, DelegateCache.Instance.CreateGroupIdGroupingForBitrate);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3748))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetFileNameLengthForShortestName).ThenByDescending(DelegateCache.Instance.GetRowStateForShortestName).GroupBy(DelegateCache.Instance.GetGroupIdForShortestName, DelegateCache.Instance.CreateGroupIdGroupingForShortestName);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3752))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetFileNameLengthForLongestName).ThenByDescending(DelegateCache.Instance.GetRowStateForLongestName).GroupBy(DelegateCache.Instance.GetGroupIdForLongestName, DelegateCache.Instance.CreateGroupIdGroupingForLongestName);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3756))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetPathLength).ThenByDescending(DelegateCache.Instance.GetRowStateForShortestPath).GroupBy(DelegateCache.Instance.GetGroupIdForShortestPath, DelegateCache.Instance.CreateGroupIdGroupingForShortestPath);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3760))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetPathLengthForLongestPath).ThenByDescending(DelegateCache.Instance.GetRowStateForLongestPath).GroupBy(DelegateCache.Instance.GetGroupIdForLongestPath, DelegateCache.Instance.CreateGroupIdGroupingForLongestPath);
			}

			if (groups != null)
			{

				// Groups come out in the order their first element appears in the sorted list.
				foreach (object group in ((IEnumerable)groups))
				{
					bool isFirst = true;
					// The group's items are fetched through a late-bound member, so a missing
					// member fails only at run time.
					foreach (object item in ((IEnumerable)NewLateBinding.LateGet(group, null, StringTable.CXtvlDkCPA(3764), new object[] { }, null, null, null)))
					{
						// Example: a sorted group A, B, C leaves A untouched, and only B and C are
						// checked.
						if (isFirst)
						{
							isFirst = false;

						}
						else
						{
							// Items whose read value is not 0 keep their current state, and
							// nothing here sets the member back to false.
							bool isZero = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(item, null, StringTable.CXtvlDkCPA(2036), new object[] { }, null, null, null), 0, false);
							if (isZero)
							{
								NewLateBinding.LateSet(item, null, StringTable.CXtvlDkCPA(656), new object[] { true }, null, null);

							}
						}
					}
				}
				// Runs once after all groups are processed, not once per item.
				Grid1.RefreshSummary();

			}
			}

		}

	}
}

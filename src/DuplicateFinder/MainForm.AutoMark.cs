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
	        private void GroupDuplicates(string sortKey)
	{

		if (StringTable.q6hvuxGDv1(500))
		{
			object groups = null;
			// Two different keys share the newest-first ordering, with file name length as the
			// final tie-breaker.
			if (sortKey == StringTable.CXtvlDkCPA(3704) || sortKey == StringTable.CXtvlDkCPA(3700))
			{
				// Stable sort: ties on the primary key keep the order of the ThenBy keys, so the
				// first item of each group is the keeper.
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetDateTime).ThenByDescending(DelegateCache.Instance.GetRowState).ThenBy(DelegateCache.Instance.GetFileNameLength).GroupBy(DelegateCache.Instance.GetGroupId, DelegateCache.Instance.CreateGroupIdGrouping);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3728))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetDateTimeValue).ThenByDescending(DelegateCache.Instance.GetRowStateValue).GroupBy(DelegateCache.Instance.GetGroupIdValue, DelegateCache.Instance.CreateGroupIdGroupingValue);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3732))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetFileSize2).ThenByDescending(DelegateCache.Instance.GetRowStateCode).GroupBy(DelegateCache.Instance.GetGroupIdCode, DelegateCache.Instance.CreateGroupIdGroupingCode);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3736))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetFileSizeValue2).ThenByDescending(DelegateCache.Instance.GetRowStateFlag).GroupBy(DelegateCache.Instance.GetGroupIdFlag, DelegateCache.Instance.CreateGroupIdGroupingFlag);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3740))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetLength).ThenByDescending(DelegateCache.Instance.GetRowStateKind).GroupBy(DelegateCache.Instance.GetGroupIdKind, DelegateCache.Instance.CreateGroupIdGroupingKind);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3744))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetBitrateValue).ThenByDescending(DelegateCache.Instance.GetRowStateMode).GroupBy(DelegateCache.Instance.GetGroupIdMode, DelegateCache.Instance.CreateGroupIdGroupingMode);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3748))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetFileNameLengthValue).ThenByDescending(DelegateCache.Instance.GetRowStateTag).GroupBy(DelegateCache.Instance.GetGroupIdTag, DelegateCache.Instance.CreateGroupIdGroupingTag);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3752))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetFileNameSize).ThenByDescending(DelegateCache.Instance.GetRowStateIndex).GroupBy(DelegateCache.Instance.GetGroupIdIndex, DelegateCache.Instance.CreateGroupIdGroupingIndex);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3756))
			{
				groups = AppState.DupesList.OrderBy(DelegateCache.Instance.GetPathLength).ThenByDescending(DelegateCache.Instance.GetRowStateToken).GroupBy(DelegateCache.Instance.GetGroupIdToken, DelegateCache.Instance.CreateGroupIdGroupingToken);
			}
			else if (sortKey == StringTable.CXtvlDkCPA(3760))
			{
				groups = AppState.DupesList.OrderByDescending(DelegateCache.Instance.GetPathLengthValue).ThenByDescending(DelegateCache.Instance.GetRowStateLabel).GroupBy(DelegateCache.Instance.GetGroupIdLabel, DelegateCache.Instance.CreateGroupIdGroupingLabel);
			}

			// An unrecognised sort key leaves groups null, so nothing is marked and the grid is
			// not refreshed.
			if (groups != null)
			{

				// GroupBy keeps the source order inside each group, so the sort above decides
				// which file comes first in every group.
				foreach (object group in ((IEnumerable)groups))
				{
					// The first file of each group is never marked; every later one is a candidate
					// for removal.
					bool isFirst = true;
					foreach (object item in ((IEnumerable)NewLateBinding.LateGet(group, null, StringTable.CXtvlDkCPA(3764), new object[] { }, null, null, null)))
					{
						if (isFirst)
						{
							isFirst = false;

						}
						else
						{
							// Only items whose looked-up value equals zero are marked; others are
							// left as they were, so earlier marks are not cleared here.
							bool isZero = Operators.ConditionalCompareObjectEqual(NewLateBinding.LateGet(item, null, StringTable.CXtvlDkCPA(2036), new object[] { }, null, null, null), 0, false);
							if (isZero)
							{
								// Members are read and set by late binding, so a renamed property
								// fails only at run time.
								NewLateBinding.LateSet(item, null, StringTable.CXtvlDkCPA(656), new object[] { true }, null, null);

							}
						}
					}
				}
				// Refresh runs once after all groups are marked rather than per item.
				Grid1.RefreshSummary();

			}
			}

		}

	}
}

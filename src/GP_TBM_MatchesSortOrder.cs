/*
 * Two sort orders for match lists, with most recent first as 0.
 */
using UnityEngine;

public enum GP_TBM_MatchesSortOrder
{
	SORT_ORDER_MOST_RECENT_FIRST,
	SORT_ORDER_SOCIAL_AGGREGATION
}

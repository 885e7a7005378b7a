/*
 * Gives two quest sort orders, with recently updated first as 0.
 */
using UnityEngine;

public enum GP_QuestSortOrder
{
	SORT_ORDER_RECENTLY_UPDATED_FIRST,
	SORT_ORDER_ENDING_SOON_FIRST
}

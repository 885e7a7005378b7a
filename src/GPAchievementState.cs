/*
 * Lists achievement visibility states, numbered 0 to 2 in declared order.
 */
using UnityEngine;

public enum GPAchievementState
{
	STATE_UNLOCKED,
	STATE_REVEALED,
	STATE_HIDDEN
}

/*
 * Separates standard achievements, value 0, from incremental ones, value 1.
 */
using UnityEngine;

public enum GPAchievementType
{
	TYPE_STANDARD,
	TYPE_INCREMENTAL
}

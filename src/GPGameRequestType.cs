/*
 * Request types start at 1, so TYPE_WISH becomes 2.
 */
using UnityEngine;

public enum GPGameRequestType
{
	TYPE_GIFT = 1,
	TYPE_WISH
}

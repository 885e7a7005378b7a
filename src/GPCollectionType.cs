/*
 * Selects the global collection, value 0, or friends only, value 1.
 */
using UnityEngine;

public enum GPCollectionType
{
	GLOBAL,
	FRIENDS
}

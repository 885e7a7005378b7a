/*
 * Profile gender values, where Unknown is the default zero value.
 */
using UnityEngine;

public enum GoogleGender
{
	Unknown,
	Male,
	Female
}

/*
 * Same two values as GP_RTM_MessageType, under upper-case names.
 */
using UnityEngine;

public enum GP_RTM_PackageType
{
	RELIABLE,
	UNRELIABLE
}

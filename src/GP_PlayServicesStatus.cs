/*
 * The explicit values leave gaps, so SERVICE_MISSING becomes 1 and SERVICE_DISABLED becomes 3.
 */
using UnityEngine;

public enum GP_PlayServicesStatus
{
	SUCCESS = 0,
	SERVICE_MISSING,
	SERVICE_UPDATING = 18,
	SERVICE_VERSION_UPDATE_REQUIRED = 2,
	SERVICE_DISABLED,
	SERVICE_INVALID = 9
}

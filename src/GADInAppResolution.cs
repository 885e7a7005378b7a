/*
 * Enumerates in-app purchase outcomes, with success first as value 0.
 */
using UnityEngine;

public enum GADInAppResolution
{
	RESOLUTION_SUCCESS,
	RESOLUTION_FAILURE,
	RESOLUTION_INVALID_PRODUCT,
	RESOLUTION_CANCELLED
}

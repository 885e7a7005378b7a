/*
 * Distinguishes real-time invitations, value 0, from turn-based ones, value 1.
 */
using UnityEngine;

public enum GP_InvitationType
{
	INVITATION_TYPE_REAL_TIME,
	INVITATION_TYPE_TURN_BASED
}

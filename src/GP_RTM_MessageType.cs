/*
 * Reliable or unreliable real-time message delivery, values 0 and 1.
 */
using UnityEngine;

public enum GP_RTM_MessageType
{
	Reliable,
	Unreliable
}

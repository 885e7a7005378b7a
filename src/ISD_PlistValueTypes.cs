/*
 * Plist entry value types, numbered from String at 0 to Dictionary at 5.
 */
using UnityEngine;

public enum ISD_PlistValueTypes
{
	String,
	Integer,
	Float,
	Boolean,
	Array,
	Dictionary
}

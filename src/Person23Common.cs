/*
 * Registers nothing, leaving eventList as serialized so the base Start loops over that list.
 */
using UnityEngine;

public class Person23Common : PersonCommonBase {
	// 人共通部分初期化
	protected override void initPersonCommon(){
	}
}

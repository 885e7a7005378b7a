/*
 * Empty setup, so this character's events come only from the serialized eventList value.
 */
using UnityEngine;

public class Person24Common : PersonCommonBase {
	// 人共通部分初期化
	protected override void initPersonCommon(){
	}
}

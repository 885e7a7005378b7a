/*
 * Registers one event sprite, replacing any serialized eventList when the base view wakes in
 * Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person25Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

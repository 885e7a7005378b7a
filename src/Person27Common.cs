/*
 * Replaces eventList with a single sprite, so Start fires it if its status is MAIN_EVENT_START.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person27Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

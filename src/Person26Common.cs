/*
 * Builds a one-entry eventList, which the base Start checks for a ready main-story event.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person26Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

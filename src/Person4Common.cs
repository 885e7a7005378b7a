/*
 * Supplies a single event sprite, set during Awake before the base Start reads the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person4Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

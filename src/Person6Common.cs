/*
 * One event sprite becomes the whole eventList, overwriting any serialized value during the base
 * Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person6Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

/*
 * Registers one event sprite, which fires automatically on Start when its main event is ready.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person8Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

/*
 * Registers one event sprite whose saved status the base view checks once, in Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person2Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
		};
	}
}

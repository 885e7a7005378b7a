/*
 * Supplies the base view with two event sprites, checked and possibly fired in this order at
 * Start.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person21Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
			,eventSprite2
		};
	}
}

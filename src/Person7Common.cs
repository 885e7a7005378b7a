/*
 * Lists two event sprites, so Start checks both and may fire either, in this listed order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person7Common : PersonCommonBase {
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

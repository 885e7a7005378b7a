/*
 * Registers two event sprites; the base view's Start checks them and may fire them in list order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person5Common : PersonCommonBase {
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

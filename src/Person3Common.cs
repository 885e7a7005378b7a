/*
 * Registers six event sprites for this character, replacing any serialized eventList. The base
 * view's Start walks them in this listed order, so when several are ready, sprite 1 fires first
 * and sprite 6 last.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person3Common : PersonCommonBase {
	// イベントが発生したら表示させるオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;
	public GameObject eventSprite4;
	public GameObject eventSprite5;
	public GameObject eventSprite6;

	// 人共通部分初期化
	protected override void initPersonCommon(){
		eventList = new List<GameObject>(){
			eventSprite1
			,eventSprite2
			,eventSprite3
			,eventSprite4
			,eventSprite5
			,eventSprite6
		};
	}
}

/*
 * Gives this character six event sprites in a fixed order. Awake replaces any serialized eventList
 * with them, and Start then checks each in turn, firing every one whose saved status is
 * MAIN_EVENT_START, from sprite 1 to sprite 6.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person9Common : PersonCommonBase {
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

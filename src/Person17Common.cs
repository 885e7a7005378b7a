/*
 * Character screen with two event objects: initPersonCommon replaces eventList with a new list
 * that holds both fields in numbered order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person17Common : PersonCommonBase {

	//１マップ上のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;


	//人物画像以下共通
	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initPersonCommon(){


		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
	}

}

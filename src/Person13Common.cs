/*
 * Character screen that, unlike the map screens, sets no map number; its initPersonCommon override
 * rebuilds eventList with its five inspector-assigned event objects in field order.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person13Common : PersonCommonBase {

	//１マップ上のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;
	public GameObject eventSprite4;
	public GameObject eventSprite5;

	//人物画像以下共通
	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initPersonCommon(){


		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
		eventList.Add(eventSprite3);
		eventList.Add(eventSprite4);
		eventList.Add(eventSprite5);

	}

}

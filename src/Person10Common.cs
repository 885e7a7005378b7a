/*
 * Character screen whose initPersonCommon override fills the inherited eventList with its one
 * inspector-assigned event object.
 */
using UnityEngine;
using System.Collections.Generic;

public class Person10Common : PersonCommonBase {

	//１マップ上のイベントオブジェクト
	public GameObject eventSprite1;


	//人物画像以下共通
	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initPersonCommon(){


		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
	}

}

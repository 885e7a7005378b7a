/*
 * Called from the base Awake: records 22 as the current map number and lists its three event
 * objects in field order, the order Start replays them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map22Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 22;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
		eventList.Add(eventSprite3);
	}

}

/*
 * Called from the base Awake: records 10 as the current map number and lists its four event
 * objects in field order, the order in which Start checks saved status and replays finished ones.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map10Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;
	public GameObject eventSprite4;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 10;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
		eventList.Add(eventSprite3);
		eventList.Add(eventSprite4);
	}

}

/*
 * Map 19 setup called from the base Awake: stores 19 as the current map number and puts its single
 * event object in a fresh eventList.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map19Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 19;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
	}

}

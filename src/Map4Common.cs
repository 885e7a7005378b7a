/*
 * Called from the base Awake: sets the current map number to 4, then rebuilds eventList with both
 * event objects so Start can check their saved status.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map4Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 4;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
	}

}

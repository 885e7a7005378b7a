/*
 * Called from the base Awake: records 30 as the current map number and lists its six event objects
 * in field order. Each object must be assigned and carry an EventSpriteCommon, since Start reads
 * that component from every entry.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map30Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;
	public GameObject eventSprite4;
	public GameObject eventSprite5;
	public GameObject eventSprite6;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 30;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
		eventList.Add(eventSprite3);
		eventList.Add(eventSprite4);
		eventList.Add(eventSprite5);
		eventList.Add(eventSprite6);
	}

}

/*
 * Called from the base Awake: records 8 as the current map number and lists its eleven event
 * objects in field order, the order in which Start checks and replays them.
 */
using UnityEngine;
using System.Collections.Generic;

public class Map8Common : MapCommonBase  {

	//マップ内のイベントオブジェクト
	public GameObject eventSprite1;
	public GameObject eventSprite2;
	public GameObject eventSprite3;
	public GameObject eventSprite4;
	public GameObject eventSprite5;
	public GameObject eventSprite6;
	public GameObject eventSprite7;
	public GameObject eventSprite8;
	public GameObject eventSprite9;
	public GameObject eventSprite10;
	public GameObject eventSprite11;

	//------------------
	//マップ共通の初期セット部分
	//------------------
	protected override void initMapCommon(){
		//map番号のセット
		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		myEscapeApp.nowMapNo = 8;

		//このマップにあるイベントを取得
		eventList = new List<GameObject>();
		// Every field here must be assigned in the inspector and carry an EventSpriteCommon,
		// because Start reads that component from each entry.
		eventList.Add(eventSprite1);
		eventList.Add(eventSprite2);
		eventList.Add(eventSprite3);
		eventList.Add(eventSprite4);
		eventList.Add(eventSprite5);
		eventList.Add(eventSprite6);
		eventList.Add(eventSprite7);
		eventList.Add(eventSprite8);
		eventList.Add(eventSprite9);
		eventList.Add(eventSprite10);
		eventList.Add(eventSprite11);
	}

}

/*
 * Base behaviour for every map screen. Awake destroys the previously shown map, records this one
 * as current, clears countEventStr and lets the subclass set the map number and fill eventList.
 * Start then looks up each event's saved status and replays those at status 9 through OnMouseDown.
 * It saves progress only when no event was replayed.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapCommonBase : MonoBehaviour {

	//各マップに配置するMapCommonからセットする
	public List<GameObject> eventList; 

	//一度にイベントが複数発生する場合にカウントしていく変数
	public string countEventStr;

	//------------------
	//初期処理
	//------------------
	void Awake() {

		GameUICommon myEscapeUI = GameUICommon.g_instance;

		//12/8 追加 前のマップがあったらDestroyする
		if(myEscapeUI.nowMapObj != null){
			Destroy(myEscapeUI.nowMapObj);
		}
		//現在のマップを設定
		myEscapeUI.nowMapObj = this.gameObject;
		//各マップのイベント実行中は画面をタップするとデータや値が代入されるので、ここで初期化
		countEventStr = null;

		//各マップ共通の初期セット部分を処理する
		initMapCommon();

		//戻るボタンの表示色の設定
		myEscapeUI.dispMoveBackBtn();

	}

	void Start(){

		MyAppCommon myEscapeApp = MyAppCommon.m_instance;
		bool saveFlag = true;

		//ロード完了時にすでにイベントが完了しているスプライトを見てイベントを実行する
		foreach(GameObject myEvent in eventList){
			EventSpriteCommon obj = myEvent.GetComponent<EventSpriteCommon>();
			EscapeEventData eventData  = myEscapeApp.escapeEventDataManager.getEventDataSaveFlag(obj.myEventNo);
			//イベント実行 (イベント終了済み)
			if(eventData.eventStatus == DefinesCommon.MAIN_EVENT_START){
				obj.OnMouseDown();
				// A single replayed event is enough to skip the save for this load.
				saveFlag = false;
			}
		}

		//セーブ→EventStartはセーブしない
		if(saveFlag){
			//セーブデータを更新
			myEscapeApp.gameSaveDataManager.modSaveData();
			//データ保存
			myEscapeApp.gameSaveDataManager.saveData();
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	virtual protected void initMapCommon(){}

}

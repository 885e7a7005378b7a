/*
 * Keeps one GameSaveData in memory and stores it as a JSON string in PlayerPrefs under prefKey.
 * initData is the only place that sets the key. newData or loadData then creates the object,
 * modSaveData copies the current map, event flags and held items into it, and saveData writes it
 * out.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameSaveDataManager {

	public GameSaveData gameSaveData{ get; set;}

	public string prefKey;

	public void initData(){
		prefKey = "gameSaveData";
	}

	public void newData(){
		this.gameSaveData = new GameSaveData ();
		this.initSavedata ();
	}
	public void loadData(){
		// When no key is stored, a default object is built instead, so callers get a usable
		// gameSaveData either way.
		if (!PlayerPrefs.HasKey (prefKey)) {
			this.gameSaveData = new GameSaveData ();
			this.initSavedata ();
		}else{
			string json = PlayerPrefs.GetString (prefKey);
			// The JSON goes through the JsonMapper wrapper, so its float and long converters apply
			// when reading.
			this.gameSaveData = JsonMapper.ToObject<GameSaveData> (json);
		}
	}
	public void saveData(){
		// modSaveData and modSaveRainOn only change the object in memory. Nothing reaches storage
		// until this runs.
		string json = JsonMapper.ToJson (this.gameSaveData);
		PlayerPrefs.SetString (prefKey, json);
		PlayerPrefs.Save ();
	}

	// データ初期化
	private void initSavedata(){
		this.gameSaveData.startMapNo = 1;
		this.gameSaveData.eventSaveList = new List<List<int>> ();
		this.gameSaveData.itemSaveList = new List<int> ();
		this.gameSaveData.rainOn = false;
	}

	// データの有無
	public bool checkSaveDataBeing(){
		bool retf = false;
		if (PlayerPrefs.HasKey (prefKey)) {
			retf = true;
		}
		return retf;
	}

	public void modSaveData(){
		MyAppCommon myApp = MyAppCommon.m_instance;
		// Both lists are cleared and rebuilt, so they must already exist, either from initSavedata
		// or from loaded JSON. Each event row becomes a three-int list [eventNo, eventCount, 1 or
		// 0], the form that loadList reads back.
		this.gameSaveData.startMapNo = myApp.nowMapNo;
		// EscapeEventList
		this.gameSaveData.eventSaveList.Clear();
		for (int i = 0; i < myApp.escapeEventDataManager.event_list.Count; i++) {
			EscapeEventData e_ev = myApp.escapeEventDataManager.event_list [i];
			List<int> li = new List<int> ();
			li.Add (e_ev.eventNo);
			li.Add (e_ev.eventCount);
			if (e_ev.saveFlag) {
				li.Add (1);
			} else {
				li.Add (0);
			}
			this.gameSaveData.eventSaveList.Add (li);
		}
		// EscapeItemLIst
		this.gameSaveData.itemSaveList.Clear();
		GameUICommon gameUICommon = GameUICommon.g_instance;
		// Only item ids are stored. GameUICommon.Start turns them back into item data with
		// getItemData.
		foreach(EscapeItemData e_item in gameUICommon.getItemList){
			this.gameSaveData.itemSaveList.Add (e_item.itemId);
		}
	}

	// Rain
	public void modSaveRainOn( bool rain_on){
		this.gameSaveData.rainOn = rain_on;
	}
}

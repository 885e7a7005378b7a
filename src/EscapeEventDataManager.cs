/*
 * Loads the event table from a CSV text asset into event_list, one EscapeEventData per row after
 * the header. The other methods look rows up by event number plus count, or by event number plus
 * saveFlag. saveFlag marks which row of an event is current: setEventDataSaveFlag moves it,
 * GameSaveDataManager.modSaveData copies it out, and loadList copies it back from the save data.
 * Every other method iterates event_list directly, so initList has to run before any of them.
 */
using System.Collections.Generic;
using UnityEngine;

public class EscapeEventDataManager{

	public List<EscapeEventData> event_list;

	public void initList(){
		// Clearing the existing list instead of making a new one drops the old rows, so a second
		// call does not duplicate entries, and any reference to the list held elsewhere stays
		// valid.
		if( this.event_list != null ){
			this.event_list.Clear();
		}else{
			this.event_list = new List<EscapeEventData>();
		}
		this.createList();
	}
	// EventListの設定
	private void createList(){
		string file_path="CsvFile/EventList";
		// The asset has to exist at this path under a Resources folder. If the load returns null,
		// csv.text throws.
		TextAsset csv = Resources.Load( file_path ) as TextAsset;
		System.IO.StringReader reader = new System.IO.StringReader( csv.text );
		// CSVファイルの１行目はヘッダーになるので除く
		int line_count = 0;
		while( reader.Peek() > -1 ) {
			// CSVファイルから1行読み込む
			string line = reader.ReadLine();
			// 「, (カンマ)」で分割して配列に格納する
			string[] values = line.Split(new char[]{ ',' });
			// Row 0 is the header, so it is split but not stored. Every later row needs at least
			// 23 comma-separated fields in this order, or indexing and parsing throw. Floats are
			// parsed with the invariant culture, so a dot is the decimal separator whatever the
			// device locale is.
			if( line_count > 0 ){
				// データベースにデータを追加
				EscapeEventData e_data = new EscapeEventData ();
				e_data.initMydata ();
				e_data.eventNo = int.Parse(values[0]);
				e_data.eventCount = int.Parse(values[1]);
				e_data.eventStatus = int.Parse(values[2]);
				e_data.idNo = int.Parse(values[3]);
				e_data.id2No = int.Parse(values[4]);
				e_data.posx = float.Parse(values[5], System.Globalization.CultureInfo.InvariantCulture);
				e_data.posy = float.Parse(values[6], System.Globalization.CultureInfo.InvariantCulture);
				e_data.imgNo = int.Parse(values[7]);
				e_data.layerNo = int.Parse(values[8]);
				e_data.dispFlag = bool.Parse(values[9]);
				e_data.actionEventFlag = bool.Parse(values[10]);
				e_data.afterFlag = bool.Parse(values[11]);
				e_data.afterCountNo = int.Parse(values[12]);
				e_data.changeFlag = bool.Parse(values[13]);
				// Fields 14 and 15 hold dash-separated lists, for example "3-5" becomes {"3","5"}.
				// The parts stay strings.
				e_data.changeEventArray = values[14].Split(new char[]{ '-' });
				e_data.changeCountArray = values[15].Split(new char[]{ '-' });
				e_data.changeActionFlag = bool.Parse(values[16]);
				e_data.nextEventFlag = bool.Parse(values[17]);
				e_data.saveFlag = bool.Parse(values[18]);
				e_data.saveRunFlag = bool.Parse(values[19]);
				e_data.clearEventFlag = bool.Parse(values[20]);
				e_data.onSe = int.Parse(values[21]);
				e_data.noSe = int.Parse(values[22]);

				event_list.Add(e_data);
			}
			line_count++;
		}
	}

	// イベントリストのイベント取得（カウント）
	public EscapeEventData getEventDataCount( int event_no , int event_count ){
		// Returns the first row that matches both the number and the count, or null if none does,
		// so callers must check for null.
		foreach( EscapeEventData e_data in this.event_list){
			if(e_data.eventNo == event_no && e_data.eventCount == event_count){
				return e_data;
			}
		}
		return null;
	}
	// イベントリストのイベント取得（セーブフラグ）
	public EscapeEventData getEventDataSaveFlag( int event_no ){
		// Returns the first row of this event whose saveFlag is set, or null when no row of the
		// event has it.
		foreach( EscapeEventData e_data in this.event_list){
			if(e_data.eventNo == event_no && e_data.saveFlag){
				return e_data;
			}
		}
		return null;
	}
	// セーブフラグのリセット処理
	public void setEventDataSaveFlag( EscapeEventData e_data ){
		// Clears saveFlag on every row with the same event number and sets it again only where the
		// count also matches. For example, for event 4 with counts 0, 1 and 2 and
		// e_data.eventCount 1, the rows with counts 0 and 2 end false and the row with count 1
		// ends true.
		foreach( EscapeEventData list_data in this.event_list){
			if(list_data.eventNo == e_data.eventNo){
				list_data.saveFlag = false;
				if(list_data.eventCount == e_data.eventCount){
					list_data.saveFlag = true;
				}
			}
		}
	}
	// セーブデータから復元処理
	public void loadList(){
		MyAppCommon myAppCommon = MyAppCommon.m_instance;
		// Each saved entry is [eventNo, eventCount, flag] as written by modSaveData. A flag of 1
		// sets saveFlag and any other value clears it, and the inner loop stops at the first
		// matching row. Rows with no saved entry keep the value read from the CSV.
		foreach( List<int> list in myAppCommon.gameSaveDataManager.gameSaveData.eventSaveList ){
			int saveNo = list[0];
			int saveCount = list[1];
			foreach( EscapeEventData e_data in this.event_list ){
				if( e_data.eventNo == saveNo && e_data.eventCount == saveCount ){
					if( list[2] == 1 ){
						e_data.saveFlag = true;
					}else{
						e_data.saveFlag = false;
					}
					break;
				}
			}
		}
	}

}

/*
 * Loads the item table from a CSV text asset into item_list, skipping the header row, and finds an
 * item by id with a linear scan.
 */
using System.Collections.Generic;
using UnityEngine;

public class EscapeItemDataManager{
	public List<EscapeItemData> item_list;

	public void initList() {
		// Unlike the event manager, this always replaces the list, so a reference taken to the old
		// item_list keeps the old rows.
		this.item_list = new List<EscapeItemData> ();
		this.createList();
	}
	// ItemListの設定
	private void createList(){
		string file_path="CsvFile/ItemList";
		TextAsset csv = Resources.Load( file_path ) as TextAsset;
		System.IO.StringReader reader = new System.IO.StringReader( csv.text );
		// CSVファイルの１行目はヘッダーになるので除く
		int line_count = 0;
		while( reader.Peek() > -1 ) {
			// CSVファイルから1行読み込む
			string line = reader.ReadLine();
			// 「, (カンマ)」で分割して配列に格納する
			string[] values = line.Split(new char[]{ ',' });
			// Every data row needs at least four comma-separated fields. The name is taken as it
			// stands, so it cannot contain a comma.
			if( line_count > 0 ){
				// データベースにデータを追加
				EscapeItemData i_data = new EscapeItemData ();
				i_data.initMydata ();
				i_data.itemId = int.Parse(values[0]);
				i_data.imgNo = int.Parse(values[1]);
				i_data.useNo = int.Parse(values[2]);
				i_data.name = values[3];
				item_list.Add(i_data);
			}
			line_count++;
		}
	}
	public EscapeItemData getItemData( int item_no){
		// Returns the first item whose itemId matches, or null when the id is not in the table.
		foreach( EscapeItemData e_data in this.item_list ){
			if( e_data.itemId == item_no ){
				return e_data;
			}
		}
		return null;
	}

}

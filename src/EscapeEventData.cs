/*
 * Holds one row of the event table as plain settable properties. initMydata puts every property
 * back to zero, false or null, so a new instance starts from a known state before the CSV loader
 * fills it in.
 */
using UnityEngine;

/// <summary>
/// 各マップイベントのデータ管理クラス
/// </summary>
public class EscapeEventData
{
	// 番号
	public int eventNo { get; set;}

	// コマンド・カウント
	public int eventCount { get; set;}

	// イベントの状態
	public int eventStatus { get; set;}
		
	// タグで利用されるID,ID２
	public int idNo{ get; set;}
	public int id2No{ get; set;}

	// 配置X座標,Y座標
	public float posx{ get; set;}
	public float posy{ get; set;}

	// 画像Noの設定
	public int imgNo{ get; set;}

	// レイヤーの配置No
	public int layerNo{ get; set;}

	// 表示フラグ
	public bool dispFlag{ get; set;}

	// アクションスクリプト起動Flag
	public bool actionEventFlag{ get; set;}

	// ステータス変更an-n
	public bool afterFlag{ get; set;}
	// 起動後のカウント
	public int afterCountNo{ get; set;}

	// イベント変更
	public bool changeFlag{ get; set;}
	// 編集の配列
	public string[] changeEventArray{ get; set;}
	// 変更のカウント
	public string[] changeCountArray{ get; set;}
	// 有効状態
	public bool changeActionFlag{ get; set;}
	// 次コマンドへの移動有効
	public bool nextEventFlag{ get; set;}
	// セーブ有効
	public bool saveFlag{ get; set;}
	// セーブ起動
	public bool saveRunFlag{ get; set;}
	// クリア判定
	public bool clearEventFlag{ get; set;}
	// 即時SE
	public int onSe{ get; set;}
	// 停止SE
	public int noSe{ get; set;}

	// 初期化
	public void initMydata(){
		// Both string arrays are reset to null here, so code that reads changeEventArray or
		// changeCountArray on an instance the loader has not filled must expect null.
		this.eventNo = 0;
		this.eventCount = 0;
		this.eventStatus = 0;
		this.idNo = 0;
		this.id2No = 0;
		this.posx = 0.0f;
		this.posy = 0.0f;
		this.imgNo = 0;
		this.layerNo = 0;
		this.dispFlag = false;
		this.actionEventFlag = false;
		this.afterFlag = false;
		this.afterCountNo = 0;
		this.changeFlag = false;
		this.changeEventArray = null;
		this.changeCountArray = null;
		this.changeActionFlag = false;
		this.nextEventFlag = false;
		this.saveFlag = false;
		this.saveRunFlag = false;
		this.clearEventFlag = false;
		this.onSe = 0;
		this.noSe = 0;
	}
}

/*
 * Runs the in-game UI. It loads map scenes additively, shows the five-slot item bar with paging,
 * tracks the selected item, and handles the back and home buttons and the fade animation. Awake
 * publishes the instance through g_instance and loads the starting map from the save data. Start
 * builds the held-item list, restoring it from saved ids when loadGameFlag is set, and sets the
 * rain effect. A selected item sits in equipItemData: itemOwnJudge uses it up and itemOwnCheck
 * only tests it. gameStatus blocks the home and back buttons outside normal play, and blocks item
 * selection during a story event.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GameUICommon : MonoBehaviour {

	public static GameUICommon g_instance{ get; set; }

	// アイテム所得枠の定数
	private const int itemWakuCount = 5;

	private MyAppCommon myAppCommon;
	private MyAudioPlayManager myAudioPlayManager;

	// アイテムボタンのオブジェクト
	public GameObject item1;
	public GameObject item2;
	public GameObject item3;
	public GameObject item4;
	public GameObject item5;

	// 右矢印ボタン
	public GameObject r_arrow;

	// 木のボタン
	public GameObject moveBackBtn;

	// 選択中のアイテムの白枠
	public GameObject itemWaku;

	// フェードイメージ
	public GameObject fadeView;

	// 雨パーティクル
	public GameObject rainParticle;

	// 現在表示中のマップ
	public GameObject nowMapObj;

	// 現在表示中の人・モンスター
	public GameObject nowPersonObj;

	// 現在装備しているアイテム情報
	private EscapeItemData equipItemData;

	// 現在の表示ページ
	private int nowPageNo;

	// 最大ページ数
	private int maxPageNo;

	// 所持アイテム
	public List<EscapeItemData> getItemList;

	// ゲームの状態 0:通常 1:物語中 2:人物画像表示中
	public int gameStatus;

	private void loadMapScene(int map_no){
		// The scene name is built from the number, for example 3 gives "Map3Scene". Additive
		// loading keeps this UI scene loaded alongside the map.
		string scene_name = "Map" + map_no.ToString() + "Scene";
		SceneManager.LoadScene(scene_name, LoadSceneMode.Additive);
	}

	private void Awake(){
		// Assigning g_instance here lets other scripts reach this object as soon as it wakes.
		g_instance = this;
		nowMapObj = null;
		nowPersonObj = null;
		myAppCommon = MyAppCommon.m_instance;
		myAudioPlayManager = myAppCommon.myAudioPlayManager;
		// 一番最初に読み込むマップをロード
		this.loadMapScene( myAppCommon.gameSaveDataManager.gameSaveData.startMapNo );
	}

	void Start () {
		// getItemList is created only here, so itemGet or barDispChange called before Start would
		// find no list.
		getItemList = new List<EscapeItemData>();
		equipItemData = null;
		nowPageNo = 1;
		maxPageNo = 1;
		gameStatus = DefinesCommon.STAT_GAME_PLAY;
		// アイテム欄の初期設定
		itemWaku.SetActive( false );
		r_arrow.SetActive( false );
		List<GameObject> obj_list = new List<GameObject>(){item1,item2,item3,item4,item5};
		foreach( GameObject obj in obj_list ){
			obj.SetActive(false);
		}

		// For a loaded game, each saved id is turned back into its item data in saved order, and
		// then the bar is redrawn.
		if( myAppCommon.loadGameFlag ){
			foreach( int item_no in myAppCommon.gameSaveDataManager.gameSaveData.itemSaveList ){
				EscapeItemData e_data = myAppCommon.escapeItemDataManager.getItemData(item_no);
				getItemList.Add( e_data );
			}
			barDispChange();
		}

		if( myAppCommon.gameSaveDataManager.gameSaveData.rainOn ){
			// The saved rain state brings back both background music track 1 and the rain
			// particles.
			myAudioPlayManager.playBackMusic(1);
			rainParticle.SetActive(true);
		}else{
			rainParticle.SetActive(false);
		}

		fadeViewAction(6);

	}

	void Update () {
	
	}

	// ======================================================
	// HOMEに戻るボタン
	public void onReturnBtn(){
		if( this.gameStatus != DefinesCommon.STAT_GAME_PLAY ){
			return;
		}
		myAudioPlayManager.playMenuSe(2);
		SceneManager.LoadScene("HomeScene");
	}
	// ------------------------------------------------------

	// ======================================================
	// 木のボタン(移動のボタン)の表示・非表示
	public void dispMoveBackBtn(){
		// The back button is shown whenever a person view is open, because it then closes that
		// view. Otherwise it is hidden on maps 1 and 26, the two maps for which onMoveBackBtn
		// loads nothing.
		if( this.nowPersonObj != null ){
			moveBackBtn.SetActive(true);
		}else{
			if( myAppCommon.nowMapNo == 1 || myAppCommon.nowMapNo == 26 ){
				moveBackBtn.SetActive(false);
			}else{
				moveBackBtn.SetActive(true);
			}
		}
	}

	// マップに置かれている全てのColliderを見えなく(見えるように)する
	public void setColliderToPerson(){
		// With a person shown, every event collider on the map is disabled. Otherwise each event's
		// collider is enabled unless that event's saveFlag row has status MAIN_EVENT_NON or
		// MAIN_EVENT_SCRIPTEVENT. This needs nowMapObj to be set, and every listed object to carry
		// a BoxCollider2D and, in the second branch, an EventSpriteCommon with a saveFlag row for
		// its event number.
		List<GameObject> event_list =  this.nowMapObj.GetComponent<MapCommonBase>().eventList;
		// プレイヤーが表示するとき
		if( this.nowPersonObj != null ){
			foreach( GameObject obj in event_list ){
				BoxCollider2D col = obj.GetComponent<BoxCollider2D>();
				col.enabled = false;
			}
		// プレイヤーが表示されていないとき
		}else{
			foreach( GameObject obj in event_list ){
				EventSpriteCommon ev_sprite = obj.GetComponent<EventSpriteCommon>();
				EscapeEventData escape_data = this.myAppCommon.escapeEventDataManager.getEventDataSaveFlag( ev_sprite.myEventNo );
				// 表示とするまたは、非表示とする
				BoxCollider2D col = obj.GetComponent<BoxCollider2D>();
				if( escape_data.eventStatus == DefinesCommon.MAIN_EVENT_NON || escape_data.eventStatus == DefinesCommon.MAIN_EVENT_SCRIPTEVENT ){
					col.enabled = false;
				}else{
					col.enabled = true;
				}
			}
		}
	}
	// ------------------------------------------------------

	// ======================================================
	// 木を押した時のボタンイベント
	public void onMoveBackBtn(){
		if( gameStatus != DefinesCommon.STAT_GAME_PLAY ){
			return;
		}
		// 人物表示していない時
		if( this.nowPersonObj == null ){
			// Each map number leads to a fixed map to go back to, for example map 13 returns to
			// Map14Scene and map 27 to Map12Scene. Maps 1 and 26, and any number not listed, load
			// nothing.
			switch( myAppCommon.nowMapNo ){
			case 1: break;
			case 2: SceneManager.LoadScene( "Map1Scene" , LoadSceneMode.Additive ) ; break;
			case 3: SceneManager.LoadScene( "Map2Scene" , LoadSceneMode.Additive ) ; break;
			case 4: SceneManager.LoadScene( "Map2Scene" , LoadSceneMode.Additive ) ; break;
			case 5: SceneManager.LoadScene( "Map4Scene" , LoadSceneMode.Additive ) ; break;
			case 6: SceneManager.LoadScene( "Map5Scene" , LoadSceneMode.Additive ) ; break;
			case 7: SceneManager.LoadScene( "Map5Scene" , LoadSceneMode.Additive ) ; break;
			case 8: SceneManager.LoadScene( "Map7Scene" , LoadSceneMode.Additive ) ; break;
			case 9: SceneManager.LoadScene( "Map8Scene" , LoadSceneMode.Additive ) ; break;
			case 10: SceneManager.LoadScene( "Map9Scene" , LoadSceneMode.Additive ) ; break;
			case 11: SceneManager.LoadScene( "Map10Scene" , LoadSceneMode.Additive ) ; break;
			case 12: SceneManager.LoadScene( "Map11Scene" , LoadSceneMode.Additive ) ; break;
			case 13: SceneManager.LoadScene( "Map14Scene" , LoadSceneMode.Additive ) ; break;
			case 14: SceneManager.LoadScene( "Map15Scene" , LoadSceneMode.Additive ) ; break;
			case 15: SceneManager.LoadScene( "Map16Scene" , LoadSceneMode.Additive ) ; break;
			case 16: SceneManager.LoadScene( "Map17Scene" , LoadSceneMode.Additive ) ; break;
			case 17: SceneManager.LoadScene( "Map18Scene" , LoadSceneMode.Additive ) ; break;
			case 18: SceneManager.LoadScene( "Map20Scene" , LoadSceneMode.Additive ) ; break;
			case 19: SceneManager.LoadScene( "Map18Scene" , LoadSceneMode.Additive ) ; break;
			case 20: SceneManager.LoadScene( "Map21Scene" , LoadSceneMode.Additive ) ; break;
			case 21: SceneManager.LoadScene( "Map23Scene" , LoadSceneMode.Additive ) ; break;
			case 22: SceneManager.LoadScene( "Map21Scene" , LoadSceneMode.Additive ) ; break;
			case 23: SceneManager.LoadScene( "Map24Scene" , LoadSceneMode.Additive ) ; break;
			case 24: SceneManager.LoadScene( "Map26Scene" , LoadSceneMode.Additive ) ; break;
			case 25: SceneManager.LoadScene( "Map24Scene" , LoadSceneMode.Additive ) ; break;
			case 26: break;
			case 27: SceneManager.LoadScene( "Map12Scene" , LoadSceneMode.Additive ) ; break;
			case 28: SceneManager.LoadScene( "Map27Scene" , LoadSceneMode.Additive ) ; break;
			case 29: SceneManager.LoadScene( "Map28Scene" , LoadSceneMode.Additive ) ; break;
			case 30: SceneManager.LoadScene( "Map29Scene" , LoadSceneMode.Additive ) ; break;
			}	
		// 人・モンスターを表示している時
		}else{
			// While a person or monster view is open, the button closes that view instead of
			// changing map.
			PersonCommonBase personBase = this.nowPersonObj.GetComponent<PersonCommonBase>();
			personBase.closePersonView();
		}
	}
	// ------------------------------------------------------

	// ======================================================
	// フェーダー表示
	public void fadeViewAction( int act_no ){
		Animator anim = fadeView.GetComponent<Animator> ();
		// For example, act_no 6 fires the trigger "Fade6", so the Animator on fadeView needs a
		// trigger with that name.
		string fade_name = "Fade" + act_no.ToString();
		anim.SetTrigger(fade_name);
	}
	// ------------------------------------------------------

	// ======================================================
	// アイテムボタン
	public void onItemBtn( GameObject clickBtn ){
		// 物語表示形態の時はストップ
		if( gameStatus == DefinesCommon.STAT_GAME_EVENT ){
			return;
		}
		// The clicked button gives slot 1 to 5, and the list index is (page - 1) * 5 + slot - 1.
		// For example, page 2 slot 3 gives index 7.
		int pos_no = 0;
		if( clickBtn == item1 ){
			pos_no = 1;
		}else if( clickBtn == item2 ){
			pos_no = 2;
		}else if( clickBtn == item3 ){
			pos_no = 3;
		}else if( clickBtn == item4 ){
			pos_no = 4;
		}else if( clickBtn == item5 ){
			pos_no = 5;
		}
		EscapeItemData equip_ed = getItemList[((nowPageNo-1)*itemWakuCount) + pos_no - 1 ];
		// 白枠アイテムの設定
		bool itemWakuChange = false;
		// Clicking the selected item again clears the selection. Clicking a different item, or any
		// item while nothing is selected, selects it and moves the white frame onto that button.
		// Items are compared by itemId.
		if( equipItemData != null ){
			if (equipItemData.itemId == equip_ed.itemId) {
				itemWakuChange = false;
			}else{
				itemWakuChange = true;
			}
		}else{
			itemWakuChange = true;
		}
		if( itemWakuChange ){
			// 白枠表示
			myAudioPlayManager.playMenuSe(4);
			equipItemData = equip_ed;
			itemWaku.SetActive(true);
			itemWaku.transform.position = clickBtn.transform.position;
		}else{
			// 白枠非表示
			equipItemData = null;
			itemWaku.SetActive(false);
		}
	}
	// ------------------------------------------------------

	// ======================================================
	// 右矢印ボタン
	public void onArrowBtn( GameObject arrow ){
		// Paging wraps around: going past maxPageNo returns to page 1.
		nowPageNo++;
		if( nowPageNo > maxPageNo ){
			nowPageNo = 1;
		}
		barDispChange();
	}
	// 表示バーの表示変更
	private void barDispChange(){
		// 最大ページ数の計算
		maxPageNo = ((getItemList.Count-1) / itemWakuCount) + 1;
		// maxPageNo is computed with integer division, so 7 items give 2 pages and 5 give 1. With
		// 0 items, (-1 / 5) truncates to 0 and the result is still 1. The current page is pulled
		// back when items have been removed.
		if( nowPageNo > maxPageNo ){
			nowPageNo = maxPageNo;
		}
		// 右矢印ボタンの表示設定
		if( maxPageNo > 1 ){
			r_arrow.SetActive(true);
		}else{
			r_arrow.SetActive(false);
		}
		// 白枠のリセット
		equipItemData = null;
		itemWaku.SetActive(false);
		// アイテム欄の設定
		List<GameObject> obj_list = new List<GameObject>(){item1,item2,item3,item4,item5};
		Sprite[] load_sprite = Resources.LoadAll<Sprite>("Sprite/ItemSpriteAtlas");
		int pos_no = 0;
		// Counts the items from the start of the current page, capped at 5. For example, 7 items
		// on page 2 give 7 - 5 = 2 visible slots.
		int obj_count = getItemList.Count - (( nowPageNo - 1 ) * itemWakuCount );
		if( obj_count > itemWakuCount ){
			obj_count = itemWakuCount;
		}
		for( int no=(nowPageNo-1) * itemWakuCount ; no < obj_count + (( nowPageNo - 1 ) * itemWakuCount );no++ ){
			GameObject obj = obj_list[pos_no];
			EscapeItemData item_data = getItemList[no];
			obj.SetActive(true);
			string item_name = "item" + item_data.imgNo.ToString();
			Sprite item_sprite = null;
			// Finds the sprite named "item" plus imgNo in the atlas. The last match wins, and if
			// there is no match the slot image is set to null.
			foreach( Sprite spr in load_sprite ){
				if( item_name == spr.name ){
					item_sprite =spr;
				}
			}
			Image obj_image = obj.GetComponent<Image>();
			obj_image.sprite = item_sprite;
			pos_no++;
		}
		// Hides the slots left over after the current page's items.
		for( int no=pos_no ; no < obj_list.Count;no++ ){
			GameObject obj = obj_list[no];
			obj.SetActive(false);
		}
	}
	// ------------------------------------------------------

	// アイテム所得処理
	public void itemGet(EscapeItemData item_data ){
		// New items are added at the end of the list, so they appear on the last page.
		getItemList.Add(item_data);
		barDispChange();
	}

	// アイテム存在の確認
	public bool itemOwnJudge( int useNo ){
		// Only the selected item counts. If its useNo matches, one entry with its itemId (the last
		// found) is removed from the held items, the selection is cleared, the bar is redrawn and
		// true is returned. Otherwise the selection stays and false is returned.
		if( equipItemData == null ){
			return false;
		}
		if( equipItemData.useNo == useNo ){
			EscapeItemData fd_e_data = null;
			foreach(EscapeItemData e_data in getItemList){
				if( e_data.itemId == equipItemData.itemId ){
					fd_e_data = e_data;
				}
			}
			getItemList.Remove( fd_e_data );
			equipItemData = null;
			itemWaku.SetActive(false);
			barDispChange();
			return true;
		}
		return false;
	}
	// 存在のみ
	public bool itemOwnCheck( int useNo ){
		// Same test as itemOwnJudge, but it removes nothing and leaves the selection in place.
		if( equipItemData == null ){
			return false;
		}
		if( equipItemData.useNo == useNo ){
			return true;
		}
		return false;
	}
}

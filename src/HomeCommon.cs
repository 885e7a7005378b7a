/*
 * Runs the title screen. Start exposes the instance through h_instance, stops background music,
 * shows the continue button only when save data exists, picks the logo by system language and
 * reloads the event table. New game and continue do not change scene directly: they start a fade
 * animation, and HomeFadeViewCommon calls startNewGame or startLoadGame when it ends. nowFade
 * blocks further button presses once a fade has begun.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HomeCommon : MonoBehaviour {

	public static HomeCommon h_instance{ get; set; }

	public GameObject continueBtn;

	// イメージ
	public GameObject logoImg;

	private MyAppCommon myAppCommon;
	private MyAudioPlayManager myAudioPlayManager;

	// フェードイメージ
	public GameObject fadeView;
	
	// フェード中フラグ
	private bool nowFade;

	void Start () {
		h_instance = this;
		myAppCommon = MyAppCommon.m_instance;
		myAudioPlayManager = myAppCommon.myAudioPlayManager;
		// 音を止める
		myAudioPlayManager.stopBackMusic();
		// 続きからのボタン判断
		if( myAppCommon.gameSaveDataManager.checkSaveDataBeing() ){
			continueBtn.SetActive(true);
		}else{
			continueBtn.SetActive(false);
		}
		// ロゴセット
		Image logo_img = logoImg.GetComponent<Image>();
		Sprite[] load_sprite = Resources.LoadAll<Sprite>("Sprite/GameUISpriteAtlas");
		string logo_name = null;
		if( Application.systemLanguage != SystemLanguage.Japanese ){
			logo_name = "logo2";
		}else{
			logo_name = "logo1";
		}
		Sprite logo_sprite = null;
		// The last sprite with a matching name wins. If none matches, the logo is set to null.
		foreach( Sprite spr in load_sprite ){
			if( logo_name == spr.name ){
				logo_sprite =spr;
			}
		}
		logo_img.sprite = logo_sprite;
		// The event table is reloaded from the CSV every time the title screen starts, so any
		// flags from an earlier run are replaced before a new or loaded game uses them.
		nowFade = false;
		// EsecapeEventDataManagerのリスト読み込み
		myAppCommon.escapeEventDataManager.initList();
	}

	void Update () {
	
	}

	// ======================================================
	// ボタンイベント１:NEW GAME
	public void onBtn1(){
		if( !nowFade ){
			// データがあるのなら上書き確認
			if( myAppCommon.gameSaveDataManager.checkSaveDataBeing() ){
				// When a save already exists, an alert scene is loaded on top instead of starting
				// straight away.
				SceneManager.LoadScene ("AlertScene", LoadSceneMode.Additive);
			}else{
				onBtn1AlertAfter();
			}
		}
	}
	// ボタンイベント２:Continue
	public void onBtn2(){
		if( !nowFade ){
			myAudioPlayManager.playMenuSe(2);
			nowFade = true;
			Animator anim = fadeView.GetComponent<Animator> ();
			anim.Play ("h_fade2");
		}
	}
	// ボタンイベント３:About
	public void onBtn3(){
		if( !nowFade ){
			myAudioPlayManager.playMenuSe(2);
			SceneManager.LoadScene ("InfoScene");
		}
	}
	// ボタンイベント１後のイベント
	public void onBtn1AlertAfter()	{
		myAudioPlayManager.playMenuSe(2);
		nowFade = true;
		Animator anim = fadeView.GetComponent<Animator> ();
		anim.Play ("h_fade1");
	}
	// 新規ゲーム開始
	public void startNewGame(){
		// newData only resets the save object in memory. The stored copy is not touched until
		// saveData runs.
		myAppCommon.gameSaveDataManager.newData();
		myAppCommon.loadGameFlag = false;
		SceneManager.LoadScene ("GameScene");
	}
	// ロードゲーム
	public void startLoadGame(){
		// The order matters here. loadData has to fill gameSaveData before loadList reads its
		// eventSaveList, and loadGameFlag tells GameUICommon.Start to restore the held items.
		myAppCommon.gameSaveDataManager.loadData();
		myAppCommon.escapeEventDataManager.loadList();
		myAppCommon.loadGameFlag = true;
		SceneManager.LoadScene ("GameScene");
	}
	// ------------------------------------------------------
}

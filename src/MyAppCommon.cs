/*
 * Keeps one persistent app object across scene loads. The first instance to wake becomes
 * m_instance, survives scene changes and creates the managers once; any later copy destroys
 * itself. Map scripts read m_instance in their own Awake, so this Awake must have run before
 * theirs.
 */
using UnityEngine;

public class MyAppCommon : MonoBehaviour {

	public static MyAppCommon m_instance{ get; set; }

	// 12/15 マネージャクラス追加+現在位置+オーディオマネージャクラス
	public EscapeEventDataManager escapeEventDataManager{ get; set; }
	public EscapeItemDataManager escapeItemDataManager{ get; set; }
	public GameSaveDataManager gameSaveDataManager{ get; set; }
	public MyAudioPlayManager myAudioPlayManager{ get; set; }

	//現在のマップ番号
	public int nowMapNo;
	//ロードフラグ
	public bool loadGameFlag;

	void Start () {
	
	}
 	
	// Update is called once per frame
	void Update () {
	
	}

	//初期処理
	void Awake() {
		//オーブジェクトを１つだけに保つ
		if (m_instance == null) {
			m_instance = this;
			DontDestroyOnLoad (gameObject);

			//------
			//12/10 垂直同期（画面更新待ち）を有効にして、アプリケーションのfpsを60に設定→ヌルヌル動く
			//------
			QualitySettings.vSyncCount = 1;
			Application.targetFrameRate = 60;

			//12/7 イベントのマネージャクラス
			escapeEventDataManager = new EscapeEventDataManager();
			//12/7 アイテムのマネージャクラス
			escapeItemDataManager = new EscapeItemDataManager();
			escapeItemDataManager.initList();
			//12/7 セーブデータのマネージャクラス
			gameSaveDataManager = new GameSaveDataManager();
			gameSaveDataManager.initData();
			//12/15 オーディオ制御マネージャ追加
			myAudioPlayManager = new MyAudioPlayManager();
			// The audio sources are added to this persistent object, so music keeps playing across
			// scene changes.
			myAudioPlayManager.initManager (gameObject);

		} else {
			Destroy (gameObject);
		}
	}

}

/*
 * Wraps two AudioSources added to one owner object: a looping one for music and a non-looping one
 * for effects. initManager must run first, because every other method uses those sources and the
 * preloaded music clip. playBgmNo holds the track now playing, with 0 meaning none. The on/off
 * flag sets both volume fields, and effect clips are loaded from Resources by number on each call.
 */
using UnityEngine;

/**********************************************
 * 【オーディオプレイヤー 管理クラス】
***********************************************/
public class MyAudioPlayManager {
	//BGM再生用
	private AudioSource BGMsource;
	//効果音再生用
	private AudioSource SEsource;

	//背景音
	private AudioClip bgmClip1;

	// 現在再生中の背景音の番号を保存
	private int playBgmNo;

	//背景音の基本ボリューム 0〜1.0
	private float bgmVolume;
	//効果音のボリューム
	private float seVolume;
    //オーディオON/OFFのフラグ
    private bool bgmFlag;

	//----------------------------
	//初期化 背景音とか効果音の準備
	//----------------------------
	public void initManager (GameObject owner) {
		//再生用の空オブジェクトにAudioSourceを設定
		this.BGMsource = owner.AddComponent<AudioSource>();
		//BGMのみループ再生する  
		this.BGMsource.loop = true;

		//再生用の空オブジェクトにAudioSourceを設定
		this.SEsource = owner.AddComponent<AudioSource>();
		//効果音はループしない
		this.SEsource.loop = false;

		//Titleの音楽
		this.bgmClip1 = Resources.Load<AudioClip>("MusicFile/Bgm/rain_loop");


		//現在再生中のBGMの番号
		this.playBgmNo = 0;
		//背景音の基本ボリューム 0〜1.0
		this.bgmVolume = 1f;
		//効果音のボリューム
		this.seVolume = 1f;
        //オーディオON/OFFのフラグ
        this.bgmFlag = true;
	}

	//-----------------------------------
	//BGM再生
	//b_No　再生する背景音のNo
	//-----------------------------------
	public void playBackMusic(int b_No) {
		//すでに再生中のBGMだったら再生を継続するので何もしない
		if (this.playBgmNo == b_No) {
			// stopBackMusic resets the number to 0, so asking for the same track after a stop
			// restarts it instead of returning here.
			return;
		}
		//再生中のBMGの番号保存
		this.playBgmNo = b_No;

		//再生中のBGMを停止
		this.BGMsource.Stop();

		// Only 1 selects a clip; any other number keeps whichever clip was last set and plays
		// that.
		switch (this.playBgmNo) {
		case 1:
			//Titleの音楽
			this.BGMsource.clip = this.bgmClip1;
			break;
		}

		//音量の設定
		this.BGMsource.volume = bgmVolume;
		//BGMの再生
		this.BGMsource.Play();
	}

	//--------------------------
	//BGMの停止
	//--------------------------
	public void stopBackMusic() {
		this.BGMsource.Stop();
		this.playBgmNo = 0;
	}

	//-------------------
	//BGMの音量を切り替える
	//-------------------
	public void volOnOffChange() {
		// The music volume changes at once, but seVolume only takes effect at the next effect
		// call, which copies it onto SEsource. Switching back always restores 1.
		if (this.bgmFlag) {
			//オーディオ音声コントロール false
			this.bgmFlag = false;
			this.bgmVolume = 0;
			this.seVolume = 0;
			//ボリュームのセット
			this.BGMsource.volume = this.bgmVolume;
		} else {
			//オーディオ音声コントロール true
			this.bgmFlag = true;
			this.bgmVolume = 1f;
			this.seVolume = 1f;
			//ボリュームのセット
			this.BGMsource.volume = this.bgmVolume;
		}
	}

	//-------------------
	//効果音 シングル再生
	//s_No : 再生する効果音ファイルが入っているフォルダ
	//-------------------
	public void playSe(int s_No) {
		if (s_No != 0) {
			//再生するSE_Noからファイル名を作成！
			string se_No = "MusicFile/EventSe/e_se" + s_No;
			// For s_No 3 the path is MusicFile/EventSe/e_se3; PlayOneShot layers it over sounds
			// already playing on SEsource.
			AudioClip clip = Resources.Load<AudioClip>(se_No);
			//ボリュームのセット
			this.SEsource.volume = this.seVolume;
			//SEの再生
			this.SEsource.PlayOneShot(clip);
		}
	}

	///----------------------
	//効果音のみ停止してあとの音楽はそのまま続ける場合に使用
	//----------------------
	public void playSe2(int s_No) {
		if (s_No != 0) {
			//再生するSE_Noからファイル名を作成！
			string se_No = "MusicFile/EventSe/e_se" + s_No;
			AudioClip clip = Resources.Load<AudioClip>(se_No);
			//ボリュームのセット
			this.SEsource.volume = this.seVolume;
			// Setting the clip and calling Play restarts SEsource with this clip instead of
			// layering it; the music on BGMsource goes on.
			this.SEsource.clip = clip;
			//音楽再生
			this.SEsource.Play();
		}
	}

	//------------------
	//メニュー画面で効果音の再生
	//s_No : 再生する効果音ファイルが入っているフォルダ
	//------------------
	public void playMenuSe(int s_No) {
		if (s_No != 0) {
			//再生するSE_Noからファイル名を作成！
			string se_No = "MusicFile/MenuSe/menu" + s_No;
			AudioClip clip = Resources.Load<AudioClip>(se_No);
			//ボリュームのセット
			this.SEsource.volume = this.seVolume;
			//SEの再生
			this.SEsource.clip = clip;
			//音楽再生
			this.SEsource.Play();
		}
	}
}

/*
 * Holds integer constants for the game's play status and for main-scenario event branch types.
 * PersonCommonBase compares an event's saved status against MAIN_EVENT_START.
 */
using UnityEngine;

// 共通で使用する定数定義
public static class DefinesCommon {
	// ステータス
	public const int STAT_GAME_PLAY			= 0;		// ゲームプレイ中
	public const int STAT_GAME_EVENT		=1;			// ゲーム中イベント発生中
	public const int STAT_GAME_OTHERVIEW	=2;			// ゲーム中プレイヤー位置表示中

	// メインシナリオイベントの分岐先
	public const int MAIN_EVENT_NON			= 0;		// 設定なし
	public const int MAIN_EVENT_COMMON		= 1;		// 共通イベント
	public const int MAIN_EVENT_MOVEMAP		= 2;		// マップ移動
	public const int MAIN_EVENT_GETITEM		= 3;		// アイテム取得
	public const int MAIN_EVENT_USEITEM		= 4;		// アイテム使用
	public const int MAIN_EVENT_MOVEPERSON	= 5;		// 人を動かす
	public const int MAIN_EVENT_COUNT		= 6;		// カウンタ処理
	public const int MAIN_EVENT_SCRIPTEVENT	= 7;		// スクリプト用イベント
	public const int MAIN_EVENT_SWITCH		= 8;		// メインイベントスイッチング
	/// <summary>
	/// A saved status of 9 makes a person view fire that event's sprite automatically on Start.
	/// </summary>
	public const int MAIN_EVENT_START		= 9;		// メインイベント開始条件を満たした
};

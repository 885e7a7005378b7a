/*
 * Each test runs the game through the shared Play helpers and Host and checks the result. It
 * covers event data rows and their saved counts, item bar paging and use, tap sequences and status
 * rules on event sprites, map and close-up loading, and background music and mute. Every test
 * begins with Play.FirstStart or Play.NewGame, so it starts on a new app with its own temporary
 * prefs file. Assertions read the screen text, saved event counts or captured console output.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The rules the jobs rest on.
public class EscapeEventDataManagerTests {
	[Fact]
	public void ARowIsReadIntoEveryColumn() {
		Play.FirstStart();
		EscapeEventDataManager events = Play.App.escapeEventDataManager;
		// The second argument picks the row with that count, so this reads count 1 of event 119
		// and checks that every column came through.
		EscapeEventData row = events.getEventDataCount(119, 1);
		Assert.Equal((4, 4, 500f, 500f, 1, 2, 3, 0), (row.eventStatus, row.idNo, row.posx, row.posy, row.layerNo, row.afterCountNo, row.onSe, row.noSe));
		Assert.True(row.dispFlag && row.actionEventFlag && row.afterFlag && row.changeFlag && row.saveRunFlag);
		Assert.False(row.changeActionFlag || row.nextEventFlag || row.saveFlag || row.clearEventFlag);
		Assert.Equal(new[] { "55", "45" }, row.changeEventArray);
		Assert.Equal(new[] { "3", "1" }, row.changeCountArray);
		EscapeEventData dial = events.getEventDataCount(35, 7);
		Assert.Equal((7, 4, 8), (dial.idNo, dial.id2No, dial.imgNo));
		Assert.True(events.getEventDataCount(130, 3).clearEventFlag);
		Assert.True(events.getEventDataCount(55, 0).nextEventFlag && events.getEventDataCount(55, 0).saveFlag);
		Assert.True(events.getEventDataCount(55, 3).changeActionFlag);
	}

	[Fact]
	public void TheSavedCountMovesAndComesBackFromTheSave() {
		Play.NewGame();
		EscapeEventDataManager events = Play.App.escapeEventDataManager;
		Assert.Equal(0, events.getEventDataSaveFlag(55).eventCount);
		// Saving the count-2 row moves event 55's saved count from 0 to 2. The Single check below
		// expects it to replace the saved row rather than add a second one.
		events.setEventDataSaveFlag(events.getEventDataCount(55, 2));
		Assert.Equal(2, events.getEventDataSaveFlag(55).eventCount);
		Assert.Single(events.event_list, e => e.eventNo == 55 && e.saveFlag);
		// A count with no row gives null.
		Assert.Null(events.getEventDataCount(55, 9));
		// The count is written out, reset to 0 by initList, and brought back as 2 by loadList from
		// what was written.
		Play.App.gameSaveDataManager.modSaveData();
		events.initList();
		Assert.Equal(0, events.getEventDataSaveFlag(55).eventCount);
		events.loadList();
		Assert.Equal(2, events.getEventDataSaveFlag(55).eventCount);
		Assert.Single(events.event_list, e => e.eventNo == 55 && e.saveFlag);
	}
}

public class GameUICommonTests {
	/// <summary>
	/// Hands items straight to itemGet, skipping the taps a player would make.
	/// </summary>
	static void Get(params int[] itemIds) {
		foreach (int id in itemIds) {
			Play.Ui.itemGet(Play.App.escapeItemDataManager.getItemData(id));
		}
	}

	[Fact]
	public void TheItemBarPagesPastFiveAndTheArrowWraps() {
		Play.NewGame();
		Get(1, 2, 3, 4, 5);
		Assert.DoesNotContain("Arrow", Host.Screen());
		// Five items fill a page and show no arrow; the sixth adds one. The trailing NewLine
		// proves page 1 still ends after item5.
		Get(6);
		Assert.Contains("items page 1: item1=key item2=rope item3=lamp item4=charm item5=coin" + System.Environment.NewLine, Host.Screen());
		// Item 6 is the first slot on page 2, and selecting it there makes itemOwnCheck(6) true.
		// Paging back drops that selection.
		Play.Run("click Arrow; click item1");
		Assert.Contains("items page 2: item1=seed, selected item1", Host.Screen());
		Assert.True(Play.Ui.itemOwnCheck(6));
		Play.Run("click Arrow");
		Assert.Contains("items page 1: item1=key item2=rope item3=lamp item4=charm item5=coin" + System.Environment.NewLine, Host.Screen());
		Assert.False(Play.Ui.itemOwnCheck(6));
	}

	[Fact]
	public void UsingConsumesOnlyTheItemOfThatUseAndCheckingConsumesNothing() {
		Play.NewGame();
		Get(1, 2);
		Play.Run("click item2");
		// Item 1 isn't selected, so judging it fails and removes nothing. Checking item 2 also
		// leaves both items; only judging item 2 removes it.
		Assert.False(Play.Ui.itemOwnJudge(1));
		Assert.True(Play.Ui.itemOwnCheck(2));
		Assert.Equal(2, Play.Ui.getItemList.Count);
		Assert.True(Play.Ui.itemOwnJudge(2));
		Assert.Equal(new[] { 1 }, Play.Ui.getItemList.Select(i => i.itemId));
		Assert.False(Play.Ui.itemOwnCheck(2));
	}

	[Fact]
	public void NoTreeOnMapsOneAndTwentySix() {
		Play.NewGame();
		Assert.False(Host.Click("Tree"));
		Play.GoTo(24);
		Assert.Contains("Tree", Host.Screen());
		Play.GoTo(26);
		Assert.False(Host.Click("Tree"));
	}

	[Fact]
	public void TheTreeWaitsWhileASceneRuns() {
		Play.NewGame();
		// A scene is still running, so the Tree click is ignored and the map stays 2. After the
		// wait the same click goes back to map 1.
		Play.Run("tap 2; tap 4; click Tree");
		Assert.Equal(2, Play.App.nowMapNo);
		Play.Run("wait 1.2; click Tree");
		Assert.Equal(1, Play.App.nowMapNo);
	}
}

public class EventSpriteCommonTests {
	[Fact]
	public void StatusZeroDoesNothingAndAWrongItemIsNotUsed() {
		Play.NewGame();
		Play.Run("tap 2; tap 12");
		Play.GoTo(7);
		// The wrong item leaves event 19 at 0 and stays in the bar.
		Play.Run("click item1; tap 19");
		Assert.Equal(0, Play.Saved(19).eventCount);
		Assert.Single(Play.Ui.getItemList);
		// Called directly because a status-zero sprite does nothing; the count and the map both
		// stay as they were.
		Play.Sprite(16).OnMouseDown();
		Host.Wait(0f);
		Assert.Equal((0, 7), (Play.Saved(16).eventCount, Play.App.nowMapNo));
	}

	[Fact]
	public void OnlyTheLastSixTapsOfTheRightSequenceFire() {
		Play.NewGame();
		Play.GoTo(8);
		// 3 1 2 3 2 1, then 3 1 2 2 3 1
		foreach (int tap in new[] { 22, 20, 21, 22, 21, 20, 22, 20, 21, 21, 22 }) {
			Play.Run("tap " + tap + "; wait 1.1");
			Assert.Equal(0, Play.Saved(30).eventCount);
		}
		Play.Run("tap 20; wait 1.1");
		Assert.Equal(1, Play.Saved(30).eventCount);
	}

	[Fact]
	public void MapThirteensSequenceDoesNothingInTheRain() {
		Play.NewGame();
		Play.GoTo(13);
		Play.App.gameSaveDataManager.modSaveRainOn(true);
		// The sequence is entered with rain on and fires nothing; the close-up stays open.
		Play.Run("tap 109; tap 84; wait 0.6; tap 85; wait 0.6; tap 86; wait 0.6; tap 87; wait 0.6; tap 85; wait 0.6; tap 86; wait 1");
		Assert.Equal(0, Play.Saved(88).eventCount);
		Assert.Contains("close-up Person13,", Host.Screen());
	}

	[Fact]
	public void AWrongCodeFiresNothing() {
		Play.NewGame();
		Play.GoTo(9);
		Play.Run("tap 31; tap 32; tap 34; tap 34; tap 34; tap 34; tap 35; tap 35; tap 35; tap 35; tap 35; tap 35; wait 1.2");
		Assert.Equal(0, Play.Saved(37).eventCount);
		// One more tap shifts the recent taps onto the right code, so event 37 fires.
		Play.Run("tap 35; wait 1.2");
		Assert.Equal(1, Play.Saved(37).eventCount);
	}

	[Fact]
	public void TheClearingEventOpensEndScene() {
		Play.NewGame();
		Play.GoTo(30);
		EscapeEventDataManager events = Play.App.escapeEventDataManager;
		// Count 3 of event 130 is the clearing row checked in ARowIsReadIntoEveryColumn.
		events.setEventDataSaveFlag(events.getEventDataCount(130, 3));
		Play.Sprite(130).OnMouseDown();
		Play.Run("wait 3");
		Assert.StartsWith("== GameScene", Host.Screen());
		Play.Run("wait 0.2");
		Assert.StartsWith("== EndScene", Host.Screen());
	}
}

public class MapAndCloseUpTests {
	[Fact]
	public void AStatusNineEventReplaysOnLoadAndTheMapDoesNotSave() {
		Play.NewGame();
		Play.GoTo(6);
		Assert.Equal(1, Play.Ui.gameStatus);
		// A fresh manager reads the save back: opening map 6 left the start map at 1.
		GameSaveDataManager saved = new GameSaveDataManager();
		saved.initData();
		saved.loadData();
		Assert.Equal(1, saved.gameSaveData.startMapNo);
		Play.Run("wait 1.6");
		Assert.Equal(1, Play.Saved(18).eventCount);
	}

	[Fact]
	public void OneCloseUpAtATimeAndItsStatusNineEventFiresOnOpening() {
		Play.NewGame();
		Play.GoTo(8);
		Play.Run("tap 25");
		// Loading a second close-up still leaves only one open.
		SceneManager.LoadScene("Person5Scene", LoadSceneMode.Additive);
		Host.Wait(0f);
		Assert.Single(Object.FindObjectsOfType<PersonCommonBase>());
		Assert.Contains("close-up Person5,", Host.Screen());
		// Tap 24 is refused while gameStatus is 1. After the wait and the Tree click it fires
		// event 50.
		Assert.False(Host.Tap(24));
		Assert.Equal(1, Play.Ui.gameStatus);
		Play.Run("wait 3.2; click Tree; tap 24");
		Assert.Equal(1, Play.Saved(50).eventCount);
	}
}

public class MyAudioPlayManagerTests {
	[Fact]
	public void TheSameTrackGoesOnAndAStopLetsItRestart() {
		Play.FirstStart();
		MyAudioPlayManager audio = Play.App.myAudioPlayManager;
		string heard = Play.Output(() => {
			audio.playBackMusic(1);
			audio.playBackMusic(1);
			audio.stopBackMusic();
			audio.playBackMusic(1);
		});
		// Splitting on the name gives one more piece than there are plays: the repeat is skipped
		// and the play after the stop is heard.
		Assert.Equal(2, heard.Split("rain_loop").Length - 1);
	}

	[Fact]
	public void MutingSilencesTheNextSoundAndUnmutingRestoresIt() {
		Play.FirstStart();
		MyAudioPlayManager audio = Play.App.myAudioPlayManager;
		// Each call toggles mute, setting the app's AudioSource volume to 0 and then back to 1.
		audio.volOnOffChange();
		Assert.Contains("e_se3 (muted)", Play.Output(() => audio.playSe(3)));
		Assert.Equal(0f, Play.App.GetComponent<AudioSource>().volume);
		audio.volOnOffChange();
		Assert.DoesNotContain("muted", Play.Output(() => audio.playSe(3)));
		Assert.Equal(1f, Play.App.GetComponent<AudioSource>().volume);
	}
}

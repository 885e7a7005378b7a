using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// One test a job of the design, through the host's steps.
public class JobTests {
	[Fact]
	public void StartKeepsOneAppObjectWithItsManagers() {
		Play.NewGame();
		MyAppCommon app = Play.App;
		Assert.NotNull(app.escapeEventDataManager);
		Assert.NotNull(app.escapeItemDataManager);
		Assert.NotNull(app.gameSaveDataManager);
		Assert.NotNull(app.myAudioPlayManager);
		Assert.True(Host.Click("Home"));
		Assert.Same(app, Play.App);
		Assert.Single(Object.FindObjectsOfType<MyAppCommon>());
	}

	[Fact]
	public void HomeShowsContinueOnlyWithASaveAndTheLogoOfTheLanguage() {
		Play.FirstStart();
		Assert.DoesNotContain("Continue", Host.Screen());
		Assert.Contains("logo: logo2", Host.Screen());
		Assert.NotEmpty(Play.App.escapeEventDataManager.event_list);
		Play.Run("click NewGame; wait 1");
		Play.App.myAudioPlayManager.playBackMusic(1);
		Play.Run("click Home");
		Assert.Contains("buttons: NewGame Continue About", Host.Screen());
		Assert.False(Play.App.GetComponent<AudioSource>().isPlaying);
		Play.InJapanese(() => {
			Host.Start();
			Assert.Contains("logo: logo1", Host.Screen());
		});
	}

	[Fact]
	public void NewGameFadesIntoMapOneWithAnEmptyItemBar() {
		Play.FirstStart();
		Play.Run("click NewGame");
		Assert.StartsWith("== HomeScene", Host.Screen());
		Play.Run("wait 1");
		Assert.StartsWith("== GameScene, Map1Scene", Host.Screen());
		Assert.Equal(1, Play.App.nowMapNo);
		Assert.Empty(Play.Ui.getItemList);
	}

	[Fact]
	public void NewGameOverASaveAsksFirst() {
		Play.NewGame();
		Play.Run("tap 2; tap 12; click Home; click NewGame");
		Assert.Contains("AlertScene", Host.Screen());
		Play.Run("click No");
		Assert.StartsWith("== HomeScene" + System.Environment.NewLine, Host.Screen());
		Play.Run("click NewGame; click Yes; wait 1");
		Assert.Equal(1, Play.App.nowMapNo);
		Assert.Empty(Play.Ui.getItemList);
		Assert.Equal(0, Play.Saved(12).eventCount);
	}

	[Fact]
	public void ContinueComesBackToTheSavedMapWithTheSavedItems() {
		Play.NewGame();
		Play.Run("tap 2; tap 12");
		Host.Start();
		Play.Run("click Continue; wait 1");
		Assert.StartsWith("== GameScene, Map2Scene", Host.Screen());
		Assert.Contains("items page 1: item1=key", Host.Screen());
		Assert.Equal(1, Play.Saved(12).eventCount);
	}

	[Fact]
	public void AboutOpensEachPageAndGoesBack() {
		Play.FirstStart();
		Play.Run("click About");
		string opened = Play.Output(() => Play.Run("click Mail; click Developer; click App1; click App2; click Credit1; click Credit2"));
		Assert.Contains("[open] mailto:support@studio.example?subject=%E9%81%93Android&body=", opened);
		Assert.Contains("[open] https://play.google.com/store/apps/developer?id=SampleStudio", opened);
		Assert.Contains("escapetoilet1", opened);
		Assert.Contains("escapehorror3", opened);
		Assert.Contains("[open] http://on-jin.com/", opened);
		Play.Run("click Back");
		Assert.StartsWith("== HomeScene", Host.Screen());
	}

	[Fact]
	public void HelpIsEnglishUnlessJapaneseAndCloses() {
		Play.FirstStart();
		Play.Run("click About; click Help; wait 0");
		Assert.Contains("text: 1.proceed on one's way", Host.Screen());
		Assert.Contains("text: 4.back to HOME", Host.Screen());
		Play.Run("click Close");
		Assert.StartsWith("== InfoScene" + System.Environment.NewLine, Host.Screen());
		Play.InJapanese(() => {
			Play.Run("click Help; wait 0");
			Assert.Contains("text: 1.道を進む", Host.Screen());
		});
	}

	[Fact]
	public void GameScreenFadesInAndHomeReturnsOnlyOutsideAScene() {
		Play.NewGame();
		Assert.Equal("Fade6", Play.Ui.fadeView.GetComponent<Animator>().state);
		Assert.DoesNotContain("Tree", Host.Screen());
		Play.Ui.gameStatus = 1;
		Play.Run("click Home");
		Assert.StartsWith("== GameScene", Host.Screen());
		Play.Ui.gameStatus = 0;
		Play.Run("click Home");
		Assert.StartsWith("== HomeScene", Host.Screen());
	}

	[Fact]
	public void AMapReplacesTheLastLaysOutItsEventsAndSaves() {
		Play.NewGame();
		Play.Run("tap 2");
		Assert.StartsWith("== GameScene, Map2Scene" + System.Environment.NewLine, Host.Screen());
		Assert.Equal(2, Play.App.nowMapNo);
		Assert.Contains("Tree", Host.Screen());
		Assert.Contains("Map2Scene event 5: count 0, status 0, sprite -, shown" + System.Environment.NewLine, Host.Screen());
		GameSaveDataManager saved = new GameSaveDataManager();
		saved.initData();
		saved.loadData();
		Assert.Equal(2, saved.gameSaveData.startMapNo);
	}

	[Fact]
	public void ACloseUpTurnsTheMapOffUntilTheTreeClosesIt() {
		Play.NewGame();
		Play.GoTo(4);
		Play.Run("tap 14");
		Assert.Contains("close-up Person1,", Host.Screen());
		Assert.False(Host.Tap(13));
		Play.Run("click Tree");
		Assert.Contains("close-up none,", Host.Screen());
		Play.Run("tap 13");
		Assert.Equal(5, Play.App.nowMapNo);
	}

	[Fact]
	public void TheTreeClosesACloseUpFirstThenGoesBackAlongTheRoad() {
		Play.NewGame();
		Play.GoTo(4);
		Play.Run("tap 14; click Tree");
		Assert.Contains("map 4, close-up none,", Host.Screen());
		Play.Run("click Tree");
		Assert.Equal(2, Play.App.nowMapNo);
	}

	[Fact]
	public void TappingTalksMovesGivesUsesAndOpens() {
		Play.NewGame();
		Play.Run("tap 2; tap 12; tap 4");
		Assert.Contains("item1=key", Host.Screen());
		Assert.Equal(1, Play.Ui.gameStatus);
		Play.Run("wait 1.5; tap 5; tap 14");
		Assert.Contains("close-up Person1,", Host.Screen());
		Play.Run("click Tree; tap 13; click item1; tap 11");
		Assert.Equal(1, Play.Saved(9).eventCount);
		Assert.DoesNotContain("key", Host.Screen());
	}

	[Fact]
	public void ProgressMovesTheEventAndRedrawsTheOnesItChanges() {
		Play.NewGame();
		Play.Run("tap 2; tap 4");
		Assert.Equal(0, Play.Saved(4).eventCount);
		Assert.False(Host.Tap(5));
		Play.Run("wait 1");
		Assert.Equal(1, Play.Saved(4).eventCount);
		Assert.Equal("eAct1", Play.Sprite(5).GetComponent<Animator>().state);
		Play.Run("wait 1");
		Assert.Equal("dispOnBase", Play.Sprite(5).GetComponent<Animator>().state);
		Play.Run("tap 5");
		Assert.Equal(4, Play.App.nowMapNo);
	}

	[Fact]
	public void RainStartsIsRestoredOnContinueAndStops() {
		Play.NewGame();
		Play.GoTo(8);
		Play.Run("tap 24");
		Play.GoTo(10);
		Play.Run("tap 55; wait 1.2");
		Assert.Contains("rain on, music rain_loop", Host.Screen());
		Host.Start();
		Play.Run("click Continue; wait 1");
		Assert.Contains("map 10, close-up none, rain on, music rain_loop", Host.Screen());
		Play.Run("click item1; tap 119");
		Assert.Contains("rain off, music none", Host.Screen());
		Assert.False(Play.App.gameSaveDataManager.gameSaveData.rainOn);
		Assert.Equal(3, Play.Saved(55).eventCount);
		Play.Run("tap 45");
		Assert.Equal(11, Play.App.nowMapNo);
	}

	[Fact]
	public void TheItemBarSelectsDeselectsAndUsesAnItem() {
		Play.NewGame();
		Play.Run("tap 2; tap 12");
		Play.GoTo(5);
		Play.Run("click item1");
		Assert.Contains("items page 1: item1=key, selected item1", Host.Screen());
		Play.Run("click item1");
		Assert.Contains("items page 1: item1=key" + System.Environment.NewLine, Host.Screen());
		Play.Run("click item1; tap 11");
		Assert.Contains("items page 1: " + System.Environment.NewLine, Host.Screen());
	}

	[Fact]
	public void SaveDataComesBackThroughJson() {
		Play.FirstStart();
		GameSaveDataManager manager = new GameSaveDataManager();
		manager.initData();
		Assert.False(manager.checkSaveDataBeing());
		manager.newData();
		manager.gameSaveData.startMapNo = 17;
		manager.modSaveRainOn(true);
		manager.gameSaveData.eventSaveList.Add(new System.Collections.Generic.List<int> { 55, 2, 1 });
		manager.gameSaveData.itemSaveList.Add(4);
		manager.saveData();
		Assert.True(manager.checkSaveDataBeing());
		GameSaveDataManager loaded = new GameSaveDataManager();
		loaded.initData();
		Host.Start();
		loaded.loadData();
		Assert.Equal(17, loaded.gameSaveData.startMapNo);
		Assert.True(loaded.gameSaveData.rainOn);
		Assert.Equal(new[] { 55, 2, 1 }, loaded.gameSaveData.eventSaveList[0]);
		Assert.Equal(new[] { 4 }, loaded.gameSaveData.itemSaveList);
	}

	[Fact]
	public void MusicPlaysAndStopsAndSoundsPlayByNumber() {
		Play.FirstStart();
		MyAudioPlayManager audio = Play.App.myAudioPlayManager;
		string heard = Play.Output(() => {
			audio.playBackMusic(1);
			audio.playSe(3);
			audio.playSe2(2);
			audio.playMenuSe(4);
		});
		Assert.Equal("[sound] rain_loop (loop)\n[sound] e_se3\n[sound] e_se2\n[sound] menu4\n", heard.Replace("\r", ""));
		Assert.True(Play.App.GetComponent<AudioSource>().isPlaying);
		audio.stopBackMusic();
		Assert.False(Play.App.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void EndSceneLoadsAnAdThenShowsItAndLoadsTheNext() {
		Play.FirstStart();
		string first = Play.Output(() => { SceneManager.LoadScene("EndScene"); Host.Wait(0f); });
		Assert.DoesNotContain("[ad]", first);
		Assert.True(GoogleMobileAd.IsInterstitialReady);
		string second = Play.Output(() => { SceneManager.LoadScene("EndScene"); Host.Wait(0f); });
		Assert.Contains("[ad] an interstitial ad shows", second);
		Assert.True(GoogleMobileAd.IsInterstitialReady);
	}

	[Fact]
	public void ClipEventsCallTheirEntryPointsByName() {
		Play.NewGame();
		Play.Run("tap 2");
		GameObject obj = new GameObject("obj");
		obj.AddComponent<ObjSpriteCommon>();
		Animator objAnim = obj.AddComponent<Animator>();
		objAnim.clips["move"] = new List<AnimationEvent> { new AnimationEvent { time = 0.5f, functionName = "objEventSePlay", intParameter = 3 } };
		Animator eventAnim = Play.Sprite(5).GetComponent<Animator>();
		eventAnim.clips["se"] = new List<AnimationEvent> {
			new AnimationEvent { time = 0.1f, functionName = "eventSePlay", intParameter = 2 },
			new AnimationEvent { time = 0.2f, functionName = "eventSePlay2", intParameter = 3 },
		};
		string heard = Play.Output(() => { objAnim.Play("move"); eventAnim.Play("se"); Host.Wait(0.4f); });
		Assert.Equal("[sound] e_se2\n[sound] e_se3\n", heard.Replace("\r", ""));
		Assert.Contains("[sound] e_se3", Play.Output(() => Host.Wait(0.2f)));
	}

	// The whole road from a new game to EndScene and its ad.
	[Fact]
	public void TheWholeRoadEndsInEndScene() {
		Play.NewGame();
		Play.Run(@"tap 2; tap 12; tap 4; wait 1.5; tap 3; tap 6; wait 1.2; tap 7; wait 1.2; tap 8; wait 1.2; click Tree
			tap 5; tap 14; tap 15; click Tree; tap 13; click item1; tap 11; wait 1.2; tap 9; wait 2; tap 18; click Tree
			tap 10; click item2; tap 19; tap 17; click Tree; tap 16; tap 24
			tap 22; wait 1.1; tap 20; wait 1.1; tap 21; wait 1.1; tap 21; wait 1.1; tap 22; wait 1.1; tap 20; wait 1.1; tap 30
			tap 31; tap 32; tap 34; tap 34; tap 34; tap 34; tap 35; tap 35; tap 35; tap 35; tap 35; tap 35; tap 35; wait 1.2; click Tree
			tap 37; tap 55; wait 1.2; click item2; tap 119; wait 1.2; tap 45; tap 51; wait 3.5; tap 50; click Tree
			tap 49; click item1; tap 53; tap 53; tap 60; tap 62; tap 77; wait 13; tap 77; click Tree
			tap 61; tap 63; tap 69; tap 71; tap 78; tap 81; tap 82; tap 89; tap 89; tap 89; tap 89; tap 89; tap 89; tap 89; tap 89
			tap 90; tap 90; tap 90; tap 90; tap 90; tap 92; tap 92; wait 1.2; click Tree; tap 68; tap 103
			tap 104; tap 57; wait 0.6; tap 56; wait 0.6; tap 57; wait 0.6; tap 57; wait 0.6; tap 57; wait 0.6; tap 56; wait 3; tap 58
			tap 108; tap 109; tap 84; wait 0.6; tap 85; wait 0.6; tap 86; wait 0.6; tap 87; wait 0.6; tap 85; wait 0.6; tap 86; wait 4; tap 88
			click item1; tap 113; tap 113; tap 115; tap 93; wait 1.3; tap 95; wait 1.3; tap 95; wait 1.3; tap 96; wait 1.3; tap 96; wait 1.3; tap 96; wait 4
			tap 99; tap 117; tap 124; tap 125; tap 125; tap 126; tap 126; tap 126; wait 2.5; tap 91
			click item1; tap 120; wait 1.5; tap 123; tap 123; tap 123; wait 1.2; tap 121; tap 129; wait 9");
		Assert.StartsWith("== EndScene", Host.Screen());
		Assert.True(GoogleMobileAd.IsInterstitialReady);
	}
}

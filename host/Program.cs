// The start: a console program that does the engine's part for this game. It builds each scene the
// scripts load, opens HomeScene, delivers the clicks and taps typed on standard input, runs frames
// and prints the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Host {
	// The event numbers of each map and close-up scene: the k-th goes to field eventSpritek.
	static readonly Dictionary<string, int[]> sceneEvents = new() {
		{ "Map1Scene", new[] { 1, 2 } },
		{ "Map2Scene", new[] { 3, 4, 5, 12 } },
		{ "Map3Scene", new[] { 6, 7, 8 } },
		{ "Map4Scene", new[] { 13, 14 } },
		{ "Map5Scene", new[] { 9, 10, 11 } },
		{ "Map6Scene", new[] { 18 } },
		{ "Map7Scene", new[] { 16, 17, 19 } },
		{ "Map8Scene", new[] { 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30 } },
		{ "Map9Scene", new[] { 31, 37 } },
		{ "Map10Scene", new[] { 55, 119, 45, 46 } },
		{ "Map11Scene", new[] { 49, 51 } },
		{ "Map12Scene", new[] { 53, 54 } },
		{ "Map13Scene", new[] { 109, 88, 110 } },
		{ "Map14Scene", new[] { 108 } },
		{ "Map15Scene", new[] { 104, 58, 105 } },
		{ "Map16Scene", new[] { 103 } },
		{ "Map17Scene", new[] { 81, 68 } },
		{ "Map18Scene", new[] { 78, 79, 80 } },
		{ "Map19Scene", new[] { 101 } },
		{ "Map20Scene", new[] { 71, 72 } },
		{ "Map21Scene", new[] { 69, 70 } },
		{ "Map22Scene", new[] { 83, 74, 75 } },
		{ "Map23Scene", new[] { 63, 64, 65 } },
		{ "Map24Scene", new[] { 61, 62 } },
		{ "Map25Scene", new[] { 77 } },
		{ "Map26Scene", new[] { 60 } },
		{ "Map27Scene", new[] { 113, 114 } },
		{ "Map28Scene", new[] { 115, 97, 99 } },
		{ "Map29Scene", new[] { 117, 107, 91 } },
		{ "Map30Scene", new[] { 120, 121, 122, 123, 130, 131 } },
		{ "Person1Scene", new[] { 15 } },
		{ "Person2Scene", new[] { 39 } },
		{ "Person3Scene", new[] { 32, 33, 34, 35, 36, 38 } },
		{ "Person4Scene", new[] { 40 } },
		{ "Person5Scene", new[] { 50, 52 } },
		{ "Person6Scene", new[] { 59 } },
		{ "Person7Scene", new[] { 66, 67 } },
		{ "Person8Scene", new[] { 73 } },
		{ "Person9Scene", new[] { 82, 89, 90, 92, 98, 100 } },
		{ "Person10Scene", new[] { 76 } },
		{ "Person11Scene", new[] { 102 } },
		{ "Person12Scene", new int[0] },
		{ "Person13Scene", new[] { 84, 85, 86, 87, 111 } },
		{ "Person14Scene", new[] { 93, 94, 95, 96, 116 } },
		{ "Person15Scene", new[] { 41 } },
		{ "Person16Scene", new[] { 118, 124, 125, 126, 127 } },
		{ "Person17Scene", new[] { 56, 57 } },
		{ "Person18Scene", new[] { 42, 43 } },
		{ "Person19Scene", new int[0] },
		{ "Person20Scene", new[] { 44 } },
		{ "Person21Scene", new[] { 47, 48 } },
		{ "Person22Scene", new int[0] },
		{ "Person23Scene", new int[0] },
		{ "Person24Scene", new int[0] },
		{ "Person25Scene", new[] { 106 } },
		{ "Person26Scene", new[] { 112 } },
		{ "Person27Scene", new[] { 129 } },
	};
	// Events whose sprite has an Animator, and what their eAct clips end in.
	static readonly int[] actionEvents = { 4, 6, 7, 8, 55, 120, 129, 130 };        // startAction's eAct1
	static readonly int[] dialEvents = { 93, 94, 95, 96 };                          // startAction's eAct1, eAct2
	static readonly int[] changeEvents = { 5, 9, 10, 11, 55, 91, 99, 122, 131 };   // startChangeAction's eAct1..4

	static readonly List<GameObject> built = new();

	public static void Main() {
		Start();
		Console.WriteLine(Screen());
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit") {
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : "";
			bool done = words[0] switch {
				"click" => Click(arg),
				"tap" => int.TryParse(arg, out int eventNo) && Tap(eventNo),
				"wait" => float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds) && Wait(seconds),
				_ => false,
			};
			if (!done) {
				Console.WriteLine("nothing happens: " + line.Trim());
			}
			Console.WriteLine(Screen());
		}
	}

	// ======================================================
	// The steps a player takes (the tests take them too)
	public static void Start() {
		Engine.Reset();
		Engine.RegisterScene("HomeScene", BuildHome);
		Engine.RegisterScene("AlertScene", BuildAlert);
		Engine.RegisterScene("InfoScene", BuildInfo);
		Engine.RegisterScene("HelpScene", BuildHelp);
		Engine.RegisterScene("GameScene", BuildGame);
		Engine.RegisterScene("EndScene", () => { Obj("Ad").AddComponent<MyAdMobInterstitial>(); Activate(); });
		foreach (KeyValuePair<string, int[]> scene in sceneEvents) {
			Engine.RegisterScene(scene.Key, () => BuildEventScene(scene.Key, scene.Value));
		}
		SceneManager.LoadScene("HomeScene");
		Settle();
	}

	// The button of that name, if it is shown.
	public static bool Click(string name) {
		Button button = Object.FindObjectsOfType<Button>().FirstOrDefault(b => b.gameObject.name == name);
		if (button == null) {
			return false;
		}
		button.onClick();
		Settle();
		return true;
	}

	// The event's sprite, if its collider is on.
	public static bool Tap(int eventNo) {
		EventSpriteCommon sprite = Object.FindObjectsOfType<EventSpriteCommon>()
			.FirstOrDefault(e => e.myEventNo == eventNo && e.GetComponent<BoxCollider2D>().enabled);
		if (sprite == null) {
			return false;
		}
		sprite.gameObject.SendMessage("OnMouseDown");
		Settle();
		return true;
	}

	public static bool Wait(float seconds) {
		Engine.RunSeconds(seconds);
		Settle();
		return true;
	}

	// One frame, and more while scenes are still to load.
	static void Settle() {
		do {
			Engine.Frame();
		} while (Engine.loading);
	}

	// ======================================================
	// The screen
	public static string Screen() {
		List<string> lines = new() {
			"== " + string.Join(", ", Object.FindObjectsOfType<Transform>().Select(t => t.gameObject.scene.name)
				.Where(n => n != "" && n != "DontDestroyOnLoad").Distinct()),
		};
		foreach (HomeCommon home in Object.FindObjectsOfType<HomeCommon>()) {
			lines.Add("logo: " + home.logoImg.GetComponent<Image>().sprite?.name);
		}
		foreach (GameUICommon ui in Object.FindObjectsOfType<GameUICommon>()) {
			MyAppCommon app = MyAppCommon.m_instance;
			AudioSource music = app.GetComponent<AudioSource>();
			bool rain = ui.rainParticle.activeSelf && ui.rainParticle.GetComponent<ParticleSystem>().isPlaying;
			lines.Add("map " + app.nowMapNo + ", close-up " + (ui.nowPersonObj == null ? "none" : ui.nowPersonObj.name)
				+ ", rain " + (rain ? "on" : "off") + ", music " + (music.isPlaying ? music.clip.name : "none") + ", game status " + ui.gameStatus);
			foreach (EventSpriteCommon sprite in Object.FindObjectsOfType<EventSpriteCommon>()) {
				EscapeEventData data = app.escapeEventDataManager.getEventDataSaveFlag(sprite.myEventNo);
				SpriteRenderer renderer = sprite.GetComponent<SpriteRenderer>();
				Animator anim = sprite.GetComponent<Animator>();
				bool shown = anim != null ? anim.state != "dispOffBase" : renderer.color.a > 0f;
				lines.Add("  " + sprite.gameObject.scene.name + " event " + data.eventNo + ": count " + data.eventCount + ", status " + data.eventStatus
					+ ", sprite " + (renderer.sprite?.name ?? "-") + (shown ? ", shown" : ", hidden")
					+ (sprite.GetComponent<BoxCollider2D>().enabled ? ", tappable" : ""));
			}
			List<GameObject> slots = new[] { ui.item1, ui.item2, ui.item3, ui.item4, ui.item5 }.Where(s => s.activeSelf).ToList();
			List<EscapeItemData> items = slots.Select(s => ui.getItemList.First(i => "item" + i.imgNo == s.GetComponent<Image>().sprite.name)).ToList();
			GameObject selected = slots.FirstOrDefault(s => ui.itemWaku.activeSelf && s.transform.position.x == ui.itemWaku.transform.position.x);
			lines.Add("items page " + (items.Count == 0 ? 1 : ui.getItemList.IndexOf(items[0]) / 5 + 1) + ": "
				+ string.Join(" ", slots.Select((s, k) => s.name + "=" + items[k].name)) + (selected == null ? "" : ", selected " + selected.name));
		}
		foreach (Text text in Object.FindObjectsOfType<Text>()) {
			lines.Add("text: " + text.text);
		}
		lines.Add("buttons: " + string.Join(" ", Object.FindObjectsOfType<Button>().Select(b => b.gameObject.name)));
		return string.Join(Environment.NewLine, lines);
	}

	// ======================================================
	// The scenes: objects made inactive, filled, then activated
	static GameObject Obj(string name, GameObject parent = null) {
		GameObject go = new GameObject(name);
		go.SetActive(false);
		go.transform.parent = parent?.transform;
		built.Add(go);
		return go;
	}

	static GameObject Btn(string name, Action onClick, GameObject parent) {
		GameObject go = Obj(name, parent);
		go.AddComponent<Button>().onClick = onClick;
		return go;
	}

	static void Activate() {
		foreach (GameObject go in built) {
			go.SetActive(true);
		}
		built.Clear();
	}

	static List<AnimationEvent> Clip(float time, string function) {
		return new List<AnimationEvent> { new AnimationEvent { time = time, functionName = function } };
	}

	static void BuildHome() {
		Obj("App").AddComponent<MyAppCommon>();
		GameObject root = Obj("Home");
		HomeCommon home = root.AddComponent<HomeCommon>();
		Btn("NewGame", home.onBtn1, root);
		home.continueBtn = Btn("Continue", home.onBtn2, root);
		Btn("About", home.onBtn3, root);
		home.logoImg = Obj("Logo", root);
		home.logoImg.AddComponent<Image>();
		home.fadeView = Obj("Fade", root);
		home.fadeView.AddComponent<HomeFadeViewCommon>();
		Animator fade = home.fadeView.AddComponent<Animator>();
		fade.clips["h_fade1"] = Clip(1f, "endFade1");
		fade.clips["h_fade2"] = Clip(1f, "endFade2");
		Activate();
	}

	static void BuildAlert() {
		GameObject root = Obj("Alert");
		AlertCommon alert = root.AddComponent<AlertCommon>();
		Btn("Yes", alert.onYesBtn, root);
		Btn("No", alert.onNoBtn, root);
		Activate();
	}

	static void BuildInfo() {
		GameObject root = Obj("Info");
		InfoCommon info = root.AddComponent<InfoCommon>();
		Btn("Back", info.onBtn1, root);
		Btn("Mail", info.onInfoBtn1, root);
		Btn("Developer", info.onInfoBtn2, root);
		Btn("Help", info.onInfoBtn3, root);
		Btn("App1", info.onAnyAppBtn1, root);
		Btn("App2", info.onAnyAppBtn2, root);
		Btn("Credit1", info.onCreditsBtn1, root);
		Btn("Credit2", info.onCreditsBtn2, root);
		Btn("Credit3", info.onCreditsBtn3, root);
		Btn("Credit4", info.onCreditsBtn4, root);
		Btn("Credit5", info.onCreditsBtn5, root);
		Btn("Credit6", info.onCreditsBtn6, root);
		Activate();
	}

	static void BuildHelp() {
		GameObject root = Obj("Help");
		HelpCommon help = root.AddComponent<HelpCommon>();
		string[] texts = { "1.道を進む", "2.道を戻る", "3.アイテムを選ぶ", "4.HOMEに戻る" };
		for (int k = 1; k <= 4; k++) {
			GameObject text = Obj("Text" + k, root);
			text.AddComponent<Text>().text = texts[k - 1];
			typeof(HelpCommon).GetField("helpText" + k).SetValue(help, text);
		}
		Btn("Close", help.onCloseBtn, root);
		Activate();
	}

	static void BuildGame() {
		GameObject root = Obj("GameUI");
		GameUICommon ui = root.AddComponent<GameUICommon>();
		for (int k = 1; k <= 5; k++) {
			GameObject item = Obj("item" + k, root);
			item.transform.position = new Vector3(k, -5f, 0f);
			item.AddComponent<Image>();
			item.AddComponent<Button>().onClick = () => ui.onItemBtn(item);
			typeof(GameUICommon).GetField("item" + k).SetValue(ui, item);
		}
		ui.r_arrow = Obj("Arrow", root);
		ui.r_arrow.AddComponent<Button>().onClick = () => ui.onArrowBtn(ui.r_arrow);
		ui.moveBackBtn = Btn("Tree", ui.onMoveBackBtn, root);
		Btn("Home", ui.onReturnBtn, root);
		ui.itemWaku = Obj("Frame", root);
		ui.fadeView = Obj("Fade", root);
		ui.fadeView.AddComponent<GameFadeViewCommon>();
		ui.fadeView.AddComponent<Animator>();
		ui.rainParticle = Obj("Rain", root);
		ui.rainParticle.AddComponent<ParticleSystem>();
		Activate();
	}

	static void BuildEventScene(string scene, int[] eventNos) {
		GameObject root = Obj(scene.Replace("Scene", ""));
		Component view = root.AddComponent(typeof(MapCommonBase).Assembly.GetType(scene.Replace("Scene", "Common")));
		for (int k = 0; k < eventNos.Length; k++) {
			int no = eventNos[k];
			GameObject sprite = Obj("event" + no, root);
			sprite.transform.position = new Vector3(k, 0f, 0f);
			sprite.AddComponent<SpriteRenderer>();
			sprite.AddComponent<BoxCollider2D>();
			sprite.AddComponent<EventSpriteCommon>().myEventNo = no;
			if (actionEvents.Contains(no) || dialEvents.Contains(no) || changeEvents.Contains(no)) {
				Animator anim = sprite.AddComponent<Animator>();
				for (int i = 1; changeEvents.Contains(no) && i <= 4; i++) {
					anim.clips["eAct" + i] = Clip(1f, "endChangeActionNormal");
				}
				if (actionEvents.Contains(no)) {
					anim.clips["eAct1"] = Clip(1f, "endActionNormalWithChangeEvent");
				}
				if (dialEvents.Contains(no)) {
					anim.clips["eAct1"] = anim.clips["eAct2"] = Clip(0.5f, "changeEventProgress");
				}
			}
			view.GetType().GetField("eventSprite" + (k + 1)).SetValue(view, sprite);
		}
		Activate();
	}
}

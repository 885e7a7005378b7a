using System;
using System.Globalization;
using System.IO;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's world is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Steps the tests share, taken through the host as a player takes them.
static class Play {
	public static MyAppCommon App => MyAppCommon.m_instance;
	public static GameUICommon Ui => GameUICommon.g_instance;

	// The first start of the app: no save yet.
	public static void FirstStart() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json"));
		Host.Start();
	}

	public static void NewGame() {
		FirstStart();
		Assert.True(Host.Click("NewGame"));
		Host.Wait(1f);
	}

	// Opens a map the way a move does.
	public static void GoTo(int mapNo) {
		SceneManager.LoadScene("Map" + mapNo + "Scene", LoadSceneMode.Additive);
		Host.Wait(0f);
	}

	// Lines such as "tap 2", "click item1", "wait 1.5"; each must take effect.
	public static void Run(string steps) {
		foreach (string step in steps.Split(new[] { '\n', ';' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)) {
			string[] words = step.Split(' ');
			bool done = words[0] == "tap" ? Host.Tap(int.Parse(words[1]))
				: words[0] == "click" ? Host.Click(words[1])
				: Host.Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			Assert.True(done, step);
		}
	}

	public static EscapeEventData Saved(int eventNo) {
		return App.escapeEventDataManager.getEventDataSaveFlag(eventNo);
	}

	public static EventSpriteCommon Sprite(int eventNo) {
		return Array.Find(UnityEngine.Object.FindObjectsOfType<EventSpriteCommon>(), e => e.myEventNo == eventNo);
	}

	// The steps on a phone set to Japanese.
	public static void InJapanese(Action steps) {
		CultureInfo culture = CultureInfo.CurrentCulture;
		CultureInfo.CurrentCulture = new CultureInfo("ja-JP");
		try {
			steps();
		} finally {
			CultureInfo.CurrentCulture = culture;
		}
	}

	// What the steps printed (sounds, opened URLs, ads).
	public static string Output(Action steps) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try {
			steps();
		} finally {
			Console.SetOut(console);
		}
		return output.ToString();
	}
}

// Stand-in for the ad plug-in's GoogleMobileAd: no network and no real ads. Loading makes an
// interstitial ready at once; showing one prints that an ad shows and closes it.
using System;

public static class GoogleMobileAd {
	public static bool IsInited { get; private set; }
	public static bool IsInterstitialReady { get; private set; }

	public static event Action OnInterstitialLoaded;
	public static event Action OnInterstitialOpened;
	public static event Action OnInterstitialClosed;

	public static void Init() {
		IsInited = true;
	}

	public static void LoadInterstitialAd() {
		IsInterstitialReady = true;
		OnInterstitialLoaded?.Invoke();
	}

	public static void ShowInterstitialAd() {
		IsInterstitialReady = false;
		OnInterstitialOpened?.Invoke();
		Console.WriteLine("[ad] an interstitial ad shows");
		OnInterstitialClosed?.Invoke();
	}

	// Engine.Reset: a new start of the app
	internal static void Reset() {
		IsInited = IsInterstitialReady = false;
		OnInterstitialLoaded = OnInterstitialOpened = OnInterstitialClosed = null;
	}
}

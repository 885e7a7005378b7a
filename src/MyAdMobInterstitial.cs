/*
 * Each time this component starts, it makes sure the ad SDK is initialised, subscribes its
 * handlers, and then shows a ready interstitial or else requests one. Closing an ad starts the
 * next load, so a later start can show it at once.
 */
using UnityEngine;

public class MyAdMobInterstitial : MonoBehaviour {

	void Start () {

		//タイトルシーンでセットしているが、念のため。
		if(!GoogleMobileAd.IsInited)
		{
			GoogleMobileAd.Init();
		}

		//12/26 追加 admob_sample参考 コールバック登録
		GoogleMobileAd.OnInterstitialLoaded += HandleOnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialClosed += OnInterstisialsClosed;
		GoogleMobileAd.OnInterstitialOpened += OnInterstisialsOpen;

		//準備ができていれば表示、できていなければ読み込む
		if (GoogleMobileAd.IsInterstitialReady) {
			//12/26 こっちで行う
			GoogleMobileAd.ShowInterstitialAd();
		} else {
			GoogleMobileAd.LoadInterstitialAd();
		}

	}


	//広告の準備ができた 12/26 追加 admob_sample参考 コールバック処理
	void HandleOnInterstitialLoaded() {
	}

	void OnInterstisialsOpen() {
	}


	void OnInterstisialsClosed() {
		GoogleMobileAd.LoadInterstitialAd();
	}

	void OnDestroy() {
		GoogleMobileAd.OnInterstitialLoaded -= HandleOnInterstitialLoaded;
		GoogleMobileAd.OnInterstitialClosed -= OnInterstisialsClosed;
		GoogleMobileAd.OnInterstitialOpened -= OnInterstisialsOpen;
	}
}

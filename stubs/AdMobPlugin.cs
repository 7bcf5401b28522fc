/*
 * Stand-in for the ad service's plug-in, not the plug-in: no network and no ads. It keeps whether a
 * banner and an interstitial were requested, shown or hidden, logs each change, and shows nothing
 * that was not requested.
 */
using UnityEngine;

public class AdMobPlugin : MonoBehaviour {

	public enum AdSize {
		SMART_BANNER
	}

	public bool BannerCreated, BannerRequested, BannerShown, InterstitialRequested;
	public int InterstitialsShown;

	public void CreateBanner(string adUnitId, AdSize size, bool isTop, string interstitialId, bool isTesting) {
		BannerCreated = true;
		Debug.Log("AdMobPlugin: banner created, " + size);
	}

	public void RequestAd() {
		if (BannerCreated) {
			BannerRequested = true;
			Debug.Log("AdMobPlugin: banner requested");
		}
	}

	public void RequestInterstitial() {
		if (BannerCreated) {
			InterstitialRequested = true;
			Debug.Log("AdMobPlugin: interstitial requested");
		}
	}

	public void ShowBanner() {
		if (BannerRequested && !BannerShown) {
			BannerShown = true;
			Debug.Log("AdMobPlugin: banner shown");
		}
	}

	public void HideBanner() {
		if (BannerShown) {
			BannerShown = false;
			Debug.Log("AdMobPlugin: banner hidden");
		}
	}

	// An interstitial is shown once; another one must be requested.
	public void ShowInterstitial() {
		if (InterstitialRequested) {
			InterstitialRequested = false;
			InterstitialsShown++;
			Debug.Log("AdMobPlugin: interstitial shown");
		}
	}
}

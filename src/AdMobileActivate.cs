/*
 * Shows AdMob banner and interstitial ads for the free build and keeps one shared instance across
 * scene loads. Start requests both ads and loads a saved counter. Each ShowBanner call raises that
 * counter, and the fifth call shows an interstitial, resets and saves the counter, and requests
 * fresh ads. Other objects reach the instance through the static property. When isPayedVersion is
 * true, nothing is requested or shown.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[RequireComponent(typeof(AdMobPlugin))]
public class AdMobileActivate : MonoBehaviour {

	private const string AD_UNIT_ID = "ca-app-pub-0000000000000000/0000000000";
	private const string INTERTITIAL_ID = "ca-app-pub-0000000000000000/1111111111";
	public AdMobPlugin admob;
	public bool isPayedVersion = false;
	private static AdMobileActivate _adActivate = null;
	public static int counterBanner;
	
	void Awake() {
		//AddMobからの広告呼び出し用のスクリプトをシングトンにしてGameObject間でデータを共有できるようにする。
		if (_adActivate == null)
			_adActivate = GameObject.FindGameObjectWithTag ("Admob").GetComponent<AdMobileActivate>();
		else if (_adActivate != this)
			Destroy(gameObject);
	}
	
	void Start () {
		DontDestroyOnLoad(gameObject);

		StartCoroutine(RequestAds());

		// A stored count of 5 or more is reset to 0 and saved, so counting starts fresh.
		counterBanner = PlayerPrefs.GetInt("bannerCounter");
		if (counterBanner >= 5) {
			counterBanner = 0;
			PlayerPrefs.SetInt("bannerCounter", counterBanner);
		}
	}
	
	private IEnumerator RequestAds() {
		if (! isPayedVersion) {
			admob = gameObject.GetComponent<AdMobPlugin>();
			admob.CreateBanner(AD_UNIT_ID, AdMobPlugin.AdSize.SMART_BANNER, true, INTERTITIAL_ID, false);
			admob.RequestAd();
			admob.RequestInterstitial();
		}
		yield return null;    
	}		
	

	//アドモブ広告の表示
	//カウンタが5の時だけフルスクリーン用の広告をしめす
	public void ShowBanner() {
		if (! isPayedVersion) {
			// Example: a counter of 4 becomes 5, so the interstitial shows instead of the banner
			// and the counter returns to 0.
			counterBanner ++;
			if (counterBanner >= 5) {
				admob.ShowInterstitial();
				counterBanner = 0;
				admob.RequestInterstitial();
				saveBannerCounter();
				admob.RequestAd();				
			} else {
				admob.ShowBanner();				
			}
		}
	}
	public void HideBanner() {
		if (! isPayedVersion) {
			admob.HideBanner();
		}
	}
	//カウンタの保存
	public void saveBannerCounter() {
		PlayerPrefs.SetInt("bannerCounter", counterBanner);
	}
	public void loadBannerCounter() {
		counterBanner = PlayerPrefs.GetInt("bannerCounter");
	}
	
	
	//他のゲームオブジェクトからの呼び出し
	public static AdMobileActivate _AdmobileActivate
	{
		//シングトンパターンに従い外部から参照する場合はこちらを参照する。アクセッサを利用するための記述
		get
		{
			// Looks up the object tagged "Admob"; if there is none, this returns null.
			if(_adActivate == null)
			{
				GameObject obj = GameObject.FindGameObjectWithTag("Admob");
				
				if(obj != null)
				{
					_adActivate = obj.GetComponent<AdMobileActivate>();
				}
			}
			return _adActivate;
		}
	}	
	
	
}

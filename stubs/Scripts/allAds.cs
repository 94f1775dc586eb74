// Stand-in for the ad networks' wrapper (not its code): no ad is shown, each call prints which
// interstitial would show. PACKAGE_NAME and MORE_APPS_URL are stand-in values, not the store's.
using UnityEngine;

public class allAds {
	public const string PACKAGE_NAME = "com.example.hunting";
	public const string MORE_APPS_URL = "market://search?q=pub:Example";

	public static void adMobIntWithUnity () {
		Debug.Log ("Interstitial: AdMob, else Unity Ads");
	}
	public static void chartboostAdsInter () {
		Debug.Log ("Interstitial: Chartboost");
	}
	public static void unityAdsWLeadbolt () {
		Debug.Log ("Interstitial: Unity Ads, else Leadbolt");
	}
}

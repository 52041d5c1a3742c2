/*
 * When the scene starts, gets the shared AdsManager, sets its banner placement and its iOS and
 * Android ad unit IDs, initializes it, then shows a banner and an interstitial.
 */
using UnityEngine;

public class AdsScript : MonoBehaviour {

	void Start () {
		AdsManager ad = AdsManager.SharedObject ();

		ad.ShowBannerAtTop = false;
		// iOS
		ad.iOSBannerID = "YOUR_IOS_BANNER_AD_UNIT_ID";
		ad.iOSInterstitialID = "YOUR_IOS_INTERSTITIAL_AD_UNIT_ID";
		// Android
		ad.AndroidBannerID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
		ad.AndroidInterstitialID = "YOUR_ANDROID_INTERSTITIAL_AD_UNIT_ID";

		ad.Initialize ();
		ad.ShowBanner ();
		ad.ShowInterstitialAd ();
	}
}

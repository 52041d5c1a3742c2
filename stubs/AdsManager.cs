// Stand-in for the ads plug-in's AdsManager, not the plug-in's code: it shows no ad, and prints a line for each
// banner or interstitial it would show, with the unit id for the running platform.
using UnityEngine;
using UnityHost;

public class AdsManager {
	static AdsManager shared;
	public bool ShowBannerAtTop;
	public string iOSBannerID, iOSInterstitialID, AndroidBannerID, AndroidInterstitialID;

	public static AdsManager SharedObject() { return shared ?? (shared = new AdsManager()); }
	public void Initialize() { Host.Print("ad: initialized"); }
	public void ShowBanner() { Host.Print("ad: banner at the " + (ShowBannerAtTop ? "top" : "bottom") + ", unit " + (Android ? AndroidBannerID : iOSBannerID)); }
	public void ShowInterstitialAd() { Host.Print("ad: interstitial, unit " + (Android ? AndroidInterstitialID : iOSInterstitialID)); }
	static bool Android { get { return Application.platform == RuntimePlatform.Android; } }
}

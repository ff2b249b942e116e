// Stand-in for the AdMob ads plug-in: no network and no ads. Each call prints one "AdMob: ..." line, and
// an interstitial request loads a blank ad at once.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public enum AdSize { SMART_BANNER }

	public static event System.Action InterstitialLoaded;

	public void CreateBanner(string adUnitId, AdSize size, bool top, string interstitialId, bool test)
	{
		print("AdMob: banner " + adUnitId + " " + size + (top ? " at the top" : " at the bottom") + ", interstitial " + interstitialId + (test ? ", test ads" : ""));
	}

	public void RequestAd() { print("AdMob: ad requested"); }
	public void ShowBanner() { print("AdMob: banner shown"); }
	public void HideBanner() { print("AdMob: banner hidden"); }
	public void ShowInterstitial() { print("AdMob: interstitial shown"); }

	public void RequestInterstitial()
	{
		print("AdMob: interstitial requested");
		if (InterstitialLoaded != null) InterstitialLoaded();
	}
}

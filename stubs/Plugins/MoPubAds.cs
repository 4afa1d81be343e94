// Stand-in for the MoPub ad plug-in: no ad network here; each call prints what it would show.
using UnityEngine;

public class MoPubAds
{
	// The key GameConstants.DisableAds saves when ads are bought off.
	public static string _RemoveAdPrefs = "removeads";
	public static string _interstitialOnGpEndId = "interstitial-game-end";

	public static void showBanner() { Debug.Log("MoPubAds: banner shown"); }

	public static void hideBanner() { Debug.Log("MoPubAds: banner hidden"); }

	public static void showAd(string adUnitId) { Debug.Log("MoPubAds: interstitial " + adUnitId + " shown"); }
}

// Stand-ins for the ad services (Chartboost, the AdMob manager and AdController): no ad is shown
// here, a shown interstitial is only logged.
using UnityEngine;

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		static bool cached;

		public static void cacheInterstitial(CBLocation location)
		{
			cached = true;
		}

		public static void showInterstitial(CBLocation location)
		{
			if (!cached) return;
			cached = false;
			Debug.Log("Chartboost interstitial shown at " + location);
		}
	}
}

public static class Ads_Manager
{
	static bool requested;

	public static void ADMOB_INT_REQUEST()
	{
		requested = true;
	}

	public static void ShowInterstitial()
	{
		if (!requested) return;
		requested = false;
		Debug.Log("AdMob interstitial shown");
	}
}

public static class AdController
{
	public const string TYPE_DISPLAY = "display";

	public static void initAdWithSectionId(string sectionId, string type)
	{
		Debug.Log("AdController: " + type + " ad for section " + sectionId);
	}

	public static void loadAd()
	{
		Debug.Log("AdController: ad loaded");
	}
}

// Stand-in for the game's ads manager, which reaches the ad services (an AdMob interstitial, a
// Unity ad, a Chartboost ad) and the store's rating page: those services are not rebuilt here.
// Each call prints what was asked; no ad is shown, nothing is paid for or rated.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial ()
	{
		Debug.Log ("ads: AdMob interstitial initialised (stand-in, none loaded)");
	}

	public static void ShowAdmobInterstitial ()
	{
		Debug.Log ("ads: AdMob interstitial asked for (stand-in, none shown)");
	}

	public static void ShowUnityAd ()
	{
		Debug.Log ("ads: Unity ad asked for (stand-in, none shown)");
	}

	public static void ShowChartboost ()
	{
		Debug.Log ("ads: Chartboost ad asked for (stand-in, none shown)");
	}

	public static void RateUs ()
	{
		Debug.Log ("ads: rating page asked for (stand-in, nothing rated)");
	}
}

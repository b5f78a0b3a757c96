// Stand-in for the DorbeVan ad service: each call reports the ad that would show and returns; no
// network, nothing to pay.
using UnityEngine;

/// <summary>
/// Banner, interstitial and video ads, reported through Engine.Log.
/// </summary>
public static class DorbeVan
{
	public enum TeldetixAdPostion
	{
		bottom,
	}

	public static void ShowAddBanner(TeldetixAdPostion position)
	{
		Engine.Log("ad: banner " + position);
	}

	public static void ShowInterstitial()
	{
		Engine.Log("ad: interstitial");
	}

	public static void ShowUnityAd()
	{
		Engine.Log("ad: video");
	}
}

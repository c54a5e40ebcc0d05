// Stand-in for the AdMob interstitial script: an ad service, not rebuilt. It shows no ad and says so.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public void RequestInterstitial()
	{
		Debug.Log("AdMob RequestInterstitial (stand-in: no ad loaded)");
	}

	public void ShowInterstitial()
	{
		Debug.Log("AdMob ShowInterstitial (stand-in: no ad shown)");
	}
}

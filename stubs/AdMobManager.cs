// Stand-in for the interstitial ad service, not rebuilt: there is no ad network here, so no interstitial ever loads.
using UnityEngine;

public class AdMobManager : MonoBehaviour
{
	static AdMobManager instance;

	public static AdMobManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (AdMobManager)FindObjectOfType(typeof(AdMobManager));
			}
			return instance;
		}
	}

	public void RequestInterStitial()
	{
		Debug.Log("interstitial requested: no ad network here, none loads");
	}

	public void showInterstitial()
	{
		Debug.Log("no interstitial loaded");
	}
}

// Stand-in for the ad networks (Chartboost, Leadbolt): no network is rebuilt; each call logs
// that the ad was asked for and shows nothing.
using UnityEngine;

public class ShowAds
{
	public static readonly ShowAds Instance = new ShowAds ();

	public void ShowChartboost ()
	{
		Debug.Log ("Ad asked for: Chartboost (none is shown)");
	}

	public void ShowLeadboltAlert ()
	{
		Debug.Log ("Ad asked for: Leadbolt alert (none is shown)");
	}
}

// Stand-in for the ad service: it shows no ad, and none is ever loaded here.
using UnityEngine;

public static class MyAdvertisement
{
	public static void ShowFullNormal()
	{
		MonoBehaviour.print("A full-screen ad was asked for.");
	}

	public static bool isAd()
	{
		return false;
	}

	public static void ExitGame()
	{
		Application.Quit();
	}
}

// Stand-ins for the interstitial ad networks: the AdMob plugin (admob), Unity Ads
// (UnityEngine.Advertisements), Heyzap and Vungle. Readiness follows the calls made; showing an ad
// prints one line naming the network, and nothing else is shown.
using System;
using System.Collections.Generic;

namespace admob
{
	public class Admob
	{
		static readonly Admob instance = new Admob();

		string interstitialID;
		bool interstitialReady;

		public static Admob Instance()
		{
			return instance;
		}

		public void initAdmob(string bannerID, string interstitialID)
		{
			this.interstitialID = interstitialID;
			interstitialReady = false;
		}

		//Ready only when an interstitial ID was given
		public void loadInterstitial()
		{
			interstitialReady = !string.IsNullOrEmpty(interstitialID);
		}

		public bool isInterstitialReady()
		{
			return interstitialReady;
		}

		public void showInterstitial()
		{
			if (interstitialReady)
			{
				interstitialReady = false;
				Console.WriteLine("AdMob: interstitial " + interstitialID + " shown");
			}
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static void Initialize(string gameId)
		{
			Advertisement.gameId = gameId;
		}

		//Stays ready after Show: the SDK caches its next ad itself
		public static bool IsReady()
		{
			return !string.IsNullOrEmpty(gameId);
		}

		public static void Show()
		{
			if (IsReady())
			{
				Console.WriteLine("Unity Ads: video for game " + gameId + " shown");
			}
		}
	}
}

namespace Heyzap
{
	public static class HeyzapAds
	{
		public const int FLAG_NO_OPTIONS = 0;

		internal static string publisherID;

		public static void Start(string publisherID, int options)
		{
			HeyzapAds.publisherID = publisherID;
			HZInterstitialAd.available = false;
		}
	}

	public static class HZInterstitialAd
	{
		internal static bool available;

		//Ready only when started with an ID
		public static void Fetch()
		{
			available = !string.IsNullOrEmpty(HeyzapAds.publisherID);
		}

		public static bool IsAvailable()
		{
			return available;
		}

		public static void Show()
		{
			if (available)
			{
				available = false;
				Console.WriteLine("Heyzap: interstitial for " + HeyzapAds.publisherID + " shown");
			}
		}
	}
}

public static class Vungle
{
	static string appID;
	static string[] placements = new string[0];
	static readonly HashSet<string> loaded = new HashSet<string>();

	public static void init(string appID, string[] placements)
	{
		Vungle.appID = appID;
		Vungle.placements = placements;
		loaded.Clear();
	}

	//Loads only a placement given to init, and only with an app ID
	public static void loadAd(string placementID)
	{
		if (!string.IsNullOrEmpty(appID) && Array.IndexOf(placements, placementID) >= 0)
		{
			loaded.Add(placementID);
		}
	}

	public static bool isAdvertAvailable(string placementID)
	{
		return loaded.Contains(placementID);
	}

	public static void playAd(string placementID)
	{
		if (loaded.Remove(placementID))
		{
			Console.WriteLine("Vungle: placement " + placementID + " played");
		}
	}
}

using UnityEngine;
using admob;
using System.Collections.Generic;
using UnityEngine.Advertisements;
using Heyzap;

/// <summary>
/// Starts every ad network once per app run and copies the IDs other scripts read through
/// LanteVexADS statics.
/// </summary>
public class PelreVexInitialization : MonoBehaviour {
	public string admobBannerID;
	public string admobInterID;
	public string admobNativeID;
	public string admobRewardedID;

	public string unityID;

	public string heyzapId;

	public string vungleAppID;//Vungle App Id
	public string vunglePlacementID;//Vungle Placement Id

	/// <summary>
	/// Static, so it survives scene reloads; a second copy of this object in a later scene destroys
	/// itself instead of starting the networks again.
	/// </summary>
	public static bool once;

	void Start ()
	{
		//If Already Initialized
		if (once) 
		{
			// Destroy takes effect at the end of the frame, so the second if is what keeps this
			// copy from running the setup again.
			Destroy (this.gameObject);//Destroy Game Object
		}

		//Not Initialized
		if (!once) 
		{
			//Admob IDs
			LanteVexADS.vunglePlacementID_Static = vunglePlacementID;

			LanteVexADS.admobNativeID_Static = admobNativeID;

			LanteVexADS.admobRewardedID_Static = admobRewardedID;

			//Admob Intialization
			Admob.Instance ().initAdmob (admobBannerID, admobInterID);

			//Load Admob Interstitial
			Admob.Instance ().loadInterstitial ();

			//Unity Ads Initialization
			Advertisement.Initialize (unityID);

			//Hexyzap Initialization
			HeyzapAds.Start (heyzapId, (HeyzapAds.FLAG_NO_OPTIONS));

			//First Hexyzap Interstitial
			HZInterstitialAd.Fetch ();

			//Vungle Placements

			Dictionary<string, bool> placementInfo = new Dictionary<string, bool>();
			// Add throws if the key is already present; with one placement that cannot happen
			// here, and a null ID would throw as well.
			placementInfo.Add(vunglePlacementID, false);
			string[] placements= new string[placementInfo.Keys.Count];
			placementInfo.Keys.CopyTo(placements, 0);

			//Vungle Initialization
			Vungle.init (vungleAppID,placements);

			//Vungle Fetch Ad
			Vungle.loadAd (vunglePlacementID);
			// Set only after every network call returns, so an exception above leaves the flag
			// false and a later copy retries the setup.
			once = true;//Set Initialization Flag
		}
	}
}

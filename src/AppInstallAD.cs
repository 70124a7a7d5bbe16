using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

/// <summary>
/// Shows one native app-install ad in UI elements; nothing loads when ADSUNLOCK is 1, so the
/// container keeps whatever active state the scene gave it.
/// </summary>
public class AppInstallAD : MonoBehaviour
{

	public GameObject AdContainer;//     AdContainer Ad Group gameobject

	public RawImage AdIcon;//Ad Icon
	public Text adHeadingText;//Ad Heading Text - Display Ui
	public Text adBodyText;//Ad Body Text - Display Ui


	NativeAppInstallAd appInstallAd;//App Install Ad
	bool appInstallAdLoaded = false;//Check Install Ad loaded -flag
	bool appInstallAdFailed = false;//Check Install Ad failed -flag

	// Use this for initialization
	void Start()
	{
		// GetInt returns 0 when the key was never saved, so a new player gets ads until ad removal
		// writes exactly 1.
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			//Load Ad
			LoadAD();
		}
	}

	// Update is called once per frame
	void Update()
	{
		//Check App Install Ad Loaded
		if (appInstallAdLoaded)
		{
			//Reinitialize appInstallAdLoaded flag
			appInstallAdLoaded = false;

			//Activate Ad GUI
			AdContainer.SetActive(true);

			//Display Ad
			//Heading Text
			// Filling the UI waits for Update because the load event may arrive off the main
			// thread, where Unity objects should not be touched; the handler only stores the ad
			// and raises the flag.
			adHeadingText.text = appInstallAd.GetHeadlineText();

			//Body Text
			adBodyText.text = appInstallAd.GetBodyText();

			//Icon Image
			AdIcon.texture = appInstallAd.GetIconTexture();

			//Ad Clickability
			//Icon Image
			appInstallAd.RegisterIconImageGameObject(AdIcon.gameObject);
			//Heading Text
			appInstallAd.RegisterHeadlineTextGameObject(adHeadingText.gameObject);
			//Body Text
			appInstallAd.RegisterBodyTextGameObject(adBodyText.gameObject);
		}

		//Check App Install Ad failed
		if (appInstallAdFailed)
		{
			appInstallAdFailed = false;
			AdContainer.SetActive(false);
		}
	}

	//Google Mobile Event - on Ad Loaded
	void HandleNativeAppInstallAdLoaded(object sender, NativeAppInstallAdEventArgs args)
	{
		//Reference Ad From args
		appInstallAd = args.nativeAd;

		//Set Ad Loaded flag
		appInstallAdLoaded = true;


	}

	//Google Mobile Event - on Ad failed to Load
	void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		// A failed load flags the container to be hidden in Update, so empty placeholders never show.
		appInstallAdFailed = true;
	}

	/// <summary>
	/// Uses the native ID copied by PelreVexInitialization; if that script has not run Start yet,
	/// the ID is still null.
	/// </summary>
	public void LoadAD()
	{
		//Native App Install AD
		AdLoader appInstallAdLoader = new AdLoader.Builder(LanteVexADS.admobNativeID_Static).ForNativeAppInstallAd().Build();

		//Google Mobile Events
		appInstallAdLoader.OnAdFailedToLoad += HandleNativeAdFailed;
		appInstallAdLoader.OnNativeAppInstallAdLoaded += HandleNativeAppInstallAdLoaded;
		appInstallAdLoader.LoadAd(new AdRequest.Builder().Build());

	}
}

using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;
using System.Collections.Generic;

/// <summary>
/// Shows one native content ad in two world-space containers at once; both get the same headline,
/// body, advertiser and image.
/// </summary>
public class ContentAD : MonoBehaviour
{

	public GameObject AdContainer;//First Ad Container
	public GameObject adIconQuad;//Icon of First Ad
	public TextMesh adHeadingText;//Heading Text of First Ad
	public TextMesh adBodyText;//Body Text of First Ad
	public TextMesh adAdvertiserText;//Advertiser Text of First Ad

	public GameObject AdContainer02;//Second Ad Container - Displays First Ad Information
	public GameObject adIconQuad02;//Icon of First Ad
	public TextMesh adHeadingText02;//Heading of First Ad
	public TextMesh adBodyText02;//Body Text of First Ad
	public TextMesh adAdvertiserText02;//Advertiser Text of First Ad

	NativeContentAd contentAd;//Content Ad Info
	bool contentAdLoaded = false;//Flag - Is Ad Loaded
	bool contentAdFailed = false;//Flag - Ad failed to load

	// Use this for initialization
	void Start()
	{
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1)
		{
			//Load Ad
			LoadAD();
		}
	}

	// Update is called once per frame
	void Update()
	{
		//Check Ad Loaded
		if (contentAdLoaded)
		{
			//Set flag false
			contentAdLoaded = false;

			//Activate Ads GUI here, on the main thread; the load event may arrive off it
			AdContainer.SetActive(true);
			AdContainer02.SetActive(true);

			//Get Ad Grphics from retrieved Ad Container
			//Headline Text
			string headingMessage = contentAd.GetHeadlineText();
			adHeadingText.text = headingMessage;

			adHeadingText02.text = headingMessage;

			//Body TExt
			string bodyText = contentAd.GetBodyText();
			adBodyText.text = bodyText;

			adBodyText02.text = bodyText;

			//Advertiser Text
			string advertiserText = contentAd.GetAdvertiserText();
			adAdvertiserText.text = advertiserText;

			adAdvertiserText02.text = advertiserText;

			//Image Icon
			List<Texture2D> textures = contentAd.GetImageTextures();
			// Only the first image is used; an ad with no images would throw here, since index 0
			// is read without a count check.
			adIconQuad.GetComponent<MeshRenderer>().material.mainTexture = textures[0];

			// Both quads share the same texture object rather than a copy.
			adIconQuad02.GetComponent<MeshRenderer>().material.mainTexture = textures[0];

			//Ad Clickability
			//Logo Image
			contentAd.RegisterLogoImageGameObject(adIconQuad);

			//Heading Text
			contentAd.RegisterHeadlineTextGameObject(adHeadingText.gameObject);

		}

		//Check Ad failed - Deactivate Ad GUI
		if (contentAdFailed)
		{
			contentAdFailed = false;
			AdContainer.SetActive(false);
			AdContainer02.SetActive(false);
		}


	}


	//Google Mobile Events

	//Content Ad Loaded
	void HandleNativeContentAdLoaded(object sender, NativeContentAdEventArgs args)
	{
		//Set Ad retrieved from args
		contentAd = args.nativeAd;

		//Flag Ad Loaded
		contentAdLoaded = true;


	}

	//Unable to load ad Handler
	void HandleNativeAdFailed(object sender, AdFailedToLoadEventArgs args)
	{
		//Flag Ad failed; Update deactivates the Ad GUI
		contentAdFailed = true;
	}

	public void LoadAD()
	{
		// Each call builds a new loader and subscribes new handlers, so calling LoadAD again adds
		// another request rather than replacing the first.
		AdLoader contentAdLoader = new AdLoader.Builder(LanteVexADS.admobNativeID_Static).ForNativeContentAd().Build();

		//Google Mobile Events
		//No Ad Loaded
		contentAdLoader.OnAdFailedToLoad += HandleNativeAdFailed;

		//Ad Loaded
		contentAdLoader.OnNativeContentAdLoaded += HandleNativeContentAdLoaded;

		//Load Ad
		contentAdLoader.LoadAd(new AdRequest.Builder().Build());
	}
}

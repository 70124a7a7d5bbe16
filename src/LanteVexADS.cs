using UnityEngine;
using System.Collections.Generic;
using admob;
using Heyzap;
using UnityEngine.Advertisements;
using System.Collections;
using System.Xml;

/// <summary>
/// Reads the remote XML that picks the network used at each placement, loads four house ads, and
/// shows ads through static methods callable from any scene.
/// </summary>
public class LanteVexADS : MonoBehaviour {

	//Individual placements - main menu, loading screen, gameplay, panels
	public class Ad_Contents
	{
		public Texture2D ad_Icon;//Ad_Icon
		public string ad_heading;//Ad_Ad_heading
		public string ad_body;//Ad - Ad_body
		public string ad_link;//Ad - Ad_link


		//Construtor - inialize content to string.empty since Ad is not ready yet
		public Ad_Contents ()
		{
			
			// Empty strings rather than null let UI code show the fields before the download
			// finishes; ad_Icon stays null until then.
			ad_heading = string.Empty;//ad_heading
			ad_body = string.Empty;//ad_body
			ad_link = string.Empty;//ad_link
		}
	}
	//Ad_Contents object - Used by main menu 
	public static Ad_Contents mainMenuAD = new Ad_Contents ();//Main Menu - Container to retrieve content from the xml file - Used retrieval button script
	/// <summary>
	/// Filled from the second ad_placement node in the XML.
	/// </summary>
	public static Ad_Contents loadingScreenAD = new Ad_Contents ();//Loading Screen - Container to retrieve content from the xml file - Used retrieval button script
	/// <summary>
	/// Filled from the third ad_placement node.
	/// </summary>
	public static Ad_Contents gameplayAD = new Ad_Contents ();//Gameplay - Container to retrieve content from the xml file - Used retrieval button script
	/// <summary>
	/// Filled from the fourth ad_placement node.
	/// </summary>
	public static Ad_Contents panelsAD = new Ad_Contents ();//	Panels - Container to retrieve content from the xml file - Used retrieval button script

	//xml file variables
	public string URL;//xml file link
	/// <summary>
	/// Null until the XML is read, unlike the placement strings, which start empty.
	/// </summary>
	public static string version_number;//version status
	public static string moreGames_link;//more games link
	Dictionary<string, string> ad;//Ad - Contents being retrieved from the xml file

	//Values of the current Ad being read
	string image_url = string.Empty;//image_url
	string heading_text = string.Empty;//heading_text
	string body_text = string.Empty;//body_text
	string game_link = string.Empty;//game_link

	//All Ads retrieved from the xml file
	List<Dictionary<string, string>> Ads_Placements = new List<Dictionary<string, string>>();

	//Ad network IDs set by the initialization script
	public static string vunglePlacementID_Static;
	public static string admobRewardedID_Static;
	public static string admobNativeID_Static;

	//Placement Ad_Type reference variables from the xml file
	public static string pauseAD = string.Empty;//Pause Panel
	/// <summary>
	/// Each value is a code such as "01"; an empty value selects that placement's fallback network
	/// in the switches below.
	/// </summary>
	public static string failedAD = string.Empty;//Level -Failed Panel
	public static string completeAD = string.Empty;//Level Complete Panel
	public static string loadingAD = string.Empty;//Loading Screen
	public static string exitAD = string.Empty;//Exit Panel
	public static string backAD = string.Empty;//Back To Main Menu Panel
	public static string showSplash = string.Empty;//Show_Splash flag

	/// <summary>
	/// Only set after all four images have downloaded; it stays false when the XML request fails.
	/// </summary>
	public static bool adsAreReady = false;//Ads are retrieved and ready to display.

	/// <summary>
	/// Separate from PelreVexInitialization.once; this one guards only the XML download.
	/// </summary>
	public static bool once;
	// Use this for initialization
	IEnumerator Start () 
	{
		//Prevent this object from being destroyed on scene transition
		DontDestroyOnLoad (this.gameObject);

		//If not already initialized
		if (!once) 
		{
			//Open xml file
			WWW www = new WWW(this.URL);
			// Start runs as a coroutine, so the frame continues while the file downloads and the
			// placement fields keep their empty defaults until then.
			yield return www;
			Debug.Log ("01");
			//If a problem occurs loading the xml file, log it
			if (www.error != null) 
			{
				Debug.Log ("ERROR");
			}

			//Xml file loaded
			//Initialized variables off xml file
			else 
			{
				//Xml Document
				XmlDocument xmlDoc = new XmlDocument();
				// A null resolver stops LoadXml from fetching external DTDs or entities named in
				// the file.
				xmlDoc.XmlResolver = null;
				// Malformed XML throws here and ends the coroutine before once is set, so a later
				// instance retries.
				xmlDoc.LoadXml(www.text);

				//Find Version 
				XmlNodeList versionList = xmlDoc.GetElementsByTagName("game_version");

				//Parse through node values to retrieve version
				foreach(XmlNode node in versionList)
				{
					//Xml Node Chiled has a name of version
					if(node.Name == "game_version")
					{
						//Access Inner Text of version
						version_number = node.InnerText;

					}
				}

				//Find if Splash Page being activated
				XmlNodeList show_SplashList = xmlDoc.GetElementsByTagName("show_splash");

				//Parse through node values to ad status
				foreach(XmlNode node in show_SplashList)
				{
					//Xml Node Chiled has a name of show_splash
					if(node.Name == "show_splash")
					{
						//Access Inner Text of show_splash
						showSplash = node.InnerText;

					}
				}


				//loading_screen
				XmlNodeList loading_screenList = xmlDoc.GetElementsByTagName("loading_screen");

				//Parse through node values to retrieve loading screen ad type
				foreach(XmlNode node in loading_screenList)
				{
					//Xml Node Chiled has a name of loading_screen
					if(node.Name == "loading_screen")
					{
						//Access Inner Text of loading_screen
						loadingAD = node.InnerText;

					}
				}

				//exit_game
				XmlNodeList exit_gameList = xmlDoc.GetElementsByTagName("exit_game");

				//Parse through node values to retrieve exit game ad type
				foreach(XmlNode node in exit_gameList)
				{
					//Xml Node Chiled has a name of exit_game
					if(node.Name == "exit_game")
					{
						//Access Inner Text of exit_game
						exitAD = node.InnerText;

					}
				}


				//back_button
				XmlNodeList back_buttonList = xmlDoc.GetElementsByTagName("back_button");

				//Parse through node values to retrieve back button ad type
				foreach(XmlNode node in back_buttonList)
				{
					//Xml Node Chiled has a name of back_button
					if(node.Name == "back_button")
					{
						//Access Inner Text of back_button
						backAD = node.InnerText;

					}
				}


				//pause_game
				XmlNodeList pause_gameList = xmlDoc.GetElementsByTagName("pause_game");

				//Parse through node values to retrieve pause ad type
				foreach(XmlNode node in pause_gameList)
				{
					//Xml Node Chiled has a name of pause_game
					if(node.Name == "pause_game")
					{
						//Access Inner Text of pause_game
						pauseAD = node.InnerText;

					}
				}


				//level_complete
				XmlNodeList level_completeList = xmlDoc.GetElementsByTagName("level_complete");

				//Parse through node values to retrieve level complete ad type
				foreach(XmlNode node in level_completeList)
				{
					//Xml Node Chiled has a name of level_complete
					if(node.Name == "level_complete")
					{
						//Access Inner Text of level_complete
						completeAD = node.InnerText;

					}
				}


				//level_failed
				XmlNodeList level_failedList = xmlDoc.GetElementsByTagName("level_failed");

				//Parse through node values to retrieve level failed ad type
				foreach(XmlNode node in level_failedList)
				{
					//Xml Node Chiled has a name of level_failed
					if(node.Name == "level_failed")
					{
						//Access Inner Text of level_failed
						failedAD = node.InnerText;

					}
				}



				//moregames_link
				XmlNodeList moregames_linkList = xmlDoc.GetElementsByTagName("moregames_link");

				//Parse through node values to retrieve more games link
				foreach(XmlNode node in moregames_linkList)
				{
					//Xml Node Chiled has a name of moregames_link
					if(node.Name == "moregames_link")
					{
						//Access Inner Text of moregames_link
						moreGames_link = node.InnerText;

					}
				}
				//Find Ads List
				XmlNodeList adList = xmlDoc.GetElementsByTagName("ad_placement");

				//Parse through node values to retrieve ads
				foreach(XmlNode node in adList)
				{

					//Child Node List of Ads - there are four Ad nodes
					XmlNodeList adValues = node.ChildNodes;

					//Create new Dictionary
					ad = new Dictionary<string, string>();

					//Parse through Ad Child Nodes
					foreach(XmlNode adNode in adValues)
					{
						//Retrieve key-value pair, store into dictionary

						//image_url key-value
						if(adNode.Name == "image_url")//Node name is image_url
						{
							// Add throws on a repeated key, so an ad_placement with two image_url
							// children stops the whole load.
							ad.Add("image_url", adNode.InnerText);
						}

						//heading_text key-value
						if(adNode.Name == "heading_text")//Node name is heading_text
						{
							ad.Add("heading_text", adNode.InnerText);//Node name is heading_text
						}


						//body_text key-value
						if(adNode.Name == "body_text")//Node name is body_text
						{
							ad.Add("body_text", adNode.InnerText);
						}

						//game_link key-value
						if(adNode.Name == "game_link")//Node name is game_link
						{
							ad.Add("game_link", adNode.InnerText);
						}

					}

					//Add dictionary to List, Index 0-3
					Ads_Placements.Add(ad);

				}


				//Ad Object 01
				// Needs at least four ad_placement nodes; fewer throws here or at a later index,
				// and adsAreReady stays false.
				Ads_Placements[0].TryGetValue("image_url",out image_url);//image_url
				// A missing image_url leaves image_url null, which WWW does not accept as an
				// address.
				WWW ad0image = new WWW(image_url);//ad0image
				yield return ad0image;
				Debug.Log ("02");




				// If the image request failed, texture is not the downloaded image, so the icon
				// can show a placeholder.
				mainMenuAD.ad_Icon = ad0image.texture;

				// TryGetValue writes null to the out field when the key is absent, so a missing
				// heading becomes null rather than staying empty.
				Ads_Placements[0].TryGetValue("heading_text",out heading_text);

				mainMenuAD.ad_heading = heading_text;



				Ads_Placements[0].TryGetValue("body_text",out body_text);

				mainMenuAD.ad_body = body_text;


				Ads_Placements[0].TryGetValue("game_link",out game_link);
				mainMenuAD.ad_link = game_link;



				//Ad Object 02

				Ads_Placements[1].TryGetValue("image_url",out image_url);
				WWW ad1image = new WWW(image_url);//ad1image
				yield return ad1image;
				Debug.Log ("03");

				loadingScreenAD.ad_Icon = ad1image.texture;



				Ads_Placements[1].TryGetValue("heading_text", out heading_text);


				loadingScreenAD.ad_heading = heading_text;



				Ads_Placements[1].TryGetValue("body_text", out body_text);

				loadingScreenAD.ad_body = body_text;



				Ads_Placements[1].TryGetValue("game_link", out game_link);

				loadingScreenAD.ad_link = game_link;



				//Ad Object 03
				Ads_Placements[2].TryGetValue("image_url", out image_url);
				WWW ad2image = new WWW(image_url);//ad2image
				yield return ad2image;
				Debug.Log ("04");

				gameplayAD.ad_Icon = ad2image.texture;

				Ads_Placements[2].TryGetValue("heading_text", out heading_text);




				gameplayAD.ad_heading = heading_text;



				Ads_Placements[2].TryGetValue("body_text", out body_text);

				gameplayAD.ad_body = body_text;



				Ads_Placements[2].TryGetValue("game_link", out game_link);

				gameplayAD.ad_link = game_link;



				//Ad Object 04
				Ads_Placements[3].TryGetValue("image_url", out image_url);
				WWW ad3image = new WWW(image_url);
				yield return ad3image;
				Debug.Log ("05");

				panelsAD.ad_Icon = ad3image.texture;

				Ads_Placements[3].TryGetValue("heading_text", out heading_text);



				panelsAD.ad_heading = heading_text;



				Ads_Placements[3].TryGetValue("body_text", out body_text);

				panelsAD.ad_body = body_text;



				Ads_Placements[3].TryGetValue("game_link", out game_link);

				panelsAD.ad_link = game_link;




				//Done loading Ads
				adsAreReady = true;
			}
			// Set even when the download failed, so a failed fetch is not retried in this run and
			// every placement uses its empty-string fallback.
			once = true;

		}



	}

	/// <summary>
	/// Short placements pick one network and show nothing if it is not ready; any code not listed,
	/// such as "06", shows nothing.
	/// </summary>
	public static void Back_Button_AD()
	{
		switch (backAD) 
		{
		case "01":
			Placement01_Short ();
			break;
		case "02":
			Placement02_Short ();
			break;
		case "03":
			Placement03_Short ();
			break;
		case "04":
			Placement04_Short ();
			break;
		case "05":
			Placement05_Short ();
			break;
		// For the back button an empty code maps to Placement05_Short, which shows nothing.
		case "":
			Placement05_Short ();
			break;
		}

	}

	public static void Exit_Game_AD()
	{

		switch (exitAD) 
		{
		case "01":
			Placement01_Short ();
			break;
		case "02":
			Placement02_Short ();
			break;
		case "03":
			Placement03_Short ();
			break;
		case "04":
			Placement04_Short ();
			break;
		case "05":
			Placement05_Short ();
			break;
		// An empty exit code falls back to AdMob.
		case "":
			Placement01_Short ();
			break;
		}
	}

	public static void Loading_Screen_AD()
	{
		switch (loadingAD) {
		case "01":
			Placement01_Short ();
			break;
		case "02":
			Placement02_Short ();
			break;
		case "03":
			Placement03_Short ();
			break;
		case "04":
			Placement04_Short ();
			break;
		case "05":
			Placement05_Short ();
			break;
		case "":
			Placement01_Short ();
			break;
		}
	}

	/// <summary>
	/// Long placements try four networks in a fixed order and show the first that is ready; codes
	/// 01 to 08 each fix a different order.
	/// </summary>
	public static void Pause_AD()
	{
		switch (pauseAD) 
		{
		case "01":
			Placement01_Long ();
			break;
		case "02":
			Placement02_Long ();
			break;
		case "03":
			Placement03_Long ();
			break;
		case "04":
			Placement04_Long ();
			break;
		case "05":
			Placement05_Long ();
			break;
		case "06":
			Placement06_Long ();
			break;
		case "07":
			Placement07_Long ();
			break;
		case "08":
			Placement08_Long ();
			break;
		// An empty pause code uses order 04: Unity Ads, Vungle, Heyzap, AdMob.
		case "":
			Placement04_Long ();
			break;
		}
	}

	public static void Failed_AD()
	{
		switch (failedAD) 
		{
		case "01":
			Placement01_Long ();
			break;
		case "02":
			Placement02_Long ();
			break;
		case "03":
			Placement03_Long ();
			break;
		case "04":
			Placement04_Long ();
			break;
		case "05":
			Placement05_Long ();
			break;
		case "06":
			Placement06_Long ();
			break;
		case "07":
			Placement07_Long ();
			break;
		case "08":
			Placement08_Long ();
			break;
		// An empty failed code uses order 05: Heyzap, Unity Ads, Vungle, AdMob.
		case "":
			Placement05_Long ();
			break;
		}
	}


	public static void Complete_AD()
	{
		switch (completeAD) 
		{
		case "01":
			Placement01_Long ();
			break;
		case "02":
			Placement02_Long ();
			break;
		case "03":
			Placement03_Long ();
			break;
		case "04":
			Placement04_Long ();
			break;
		case "05":
			Placement05_Long ();
			break;
		case "06":
			Placement06_Long ();
			break;
		case "07":
			Placement07_Long ();
			break;
		case "08":
			Placement08_Long ();
			break;
		// An empty complete code uses order 01: Vungle, Unity Ads, Heyzap, AdMob.
		case "":
			Placement01_Long ();
			break;
		}
	}

	/// <summary>
	/// Every placement checks ADSUNLOCK itself, so callers need not check it first.
	/// </summary>
	static void Placement01_Short()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			//Check if Interstitial is ready at Admob
			if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Load Next Admob Interstitial Ad
				Admob.Instance ().loadInterstitial ();
			}
		}
	}


	/// <summary>
	/// Unity Ads is not reloaded after Show, unlike the other networks.
	/// </summary>
	static void Placement02_Short()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check Unity Ads is ready
			if (Advertisement.IsReady ()) 
			{
				//Show Unity Video
				Advertisement.Show ();
			}
		}
	}

	/// <summary>
	/// Uses the placement ID set by PelreVexInitialization; before that it is null.
	/// </summary>
	static void Placement03_Short()
	{


		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			//Chek Vungle is ready
			if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Vungle video 
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle video
				Vungle.loadAd (vunglePlacementID_Static);
			}
		}
	}

	static void Placement04_Short()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{
			//Check Hexyzap Interstitial is ready
			if (HZInterstitialAd.IsAvailable ()) 
			{
				//Show Hexyzap video
				HZInterstitialAd.Show ();

				//Load Next Hexyzap video
				HZInterstitialAd.Fetch ();
			}
		}
	}

	/// <summary>
	/// Shows nothing either way; code "05" and the empty back-button code both land here.
	/// </summary>
	static void Placement05_Short()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) 
		{

		}
	}

	/// <summary>
	/// Order: Vungle, Unity Ads, Heyzap, AdMob.
	/// </summary>
	static void Placement01_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check if Vungle ready
			if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();
				
			} 
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();
				
			} 
			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
		}
	}

	/// <summary>
	/// Order: Vungle, Heyzap, Unity Ads, AdMob.
	/// </summary>
	static void Placement02_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check if Vungle ready
			if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
		}
	}

	/// <summary>
	/// Order: Unity Ads, AdMob, Heyzap, Vungle.
	/// </summary>
	static void Placement03_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check if Unity Ads is ready
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 
			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			}
		}
	}

	/// <summary>
	/// Order: Unity Ads, Vungle, Heyzap, AdMob.
	/// </summary>
	static void Placement04_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check if Unity Ads is ready
			if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 

			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
		}
	}

	/// <summary>
	/// Order: Heyzap, Unity Ads, Vungle, AdMob.
	/// </summary>
	static void Placement05_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check Hexyzap Interstitial is ready
			if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
		}
	}

	/// <summary>
	/// Order: Heyzap, AdMob, Unity Ads, Vungle.
	/// </summary>
	static void Placement06_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check Hexyzap Interstitial is ready
			if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 
			//Check Admob Interstitial
			else if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 


		}
	}

	/// <summary>
	/// Order: AdMob, Unity Ads, Vungle, Heyzap.
	/// </summary>
	static void Placement07_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check Admob Interstitial
			if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 
			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 

		}
	}

	/// <summary>
	/// Order: AdMob, Heyzap, Vungle, Unity Ads.
	/// </summary>
	static void Placement08_Long()
	{
		//Check if Premium package has been unlocked
		if (PlayerPrefs.GetInt("ADSUNLOCK") != 1) 
		{
			//Check Admob Interstitial
			if (Admob.Instance ().isInterstitialReady ()) 
			{
				//Show Admob Interstitial
				Admob.Instance ().showInterstitial ();

				//Next Admob Interstital
				Admob.Instance ().loadInterstitial ();

			}
			//Check Hexyzap Interstitial is ready
			else if (HZInterstitialAd.IsAvailable ()) 
			{
				//Shoow Heyzap Interstitial
				HZInterstitialAd.Show ();

				//Load Next Hexyzap Interstital
				HZInterstitialAd.Fetch ();

			} 

			//Check if Vungle ready
			else if (Vungle.isAdvertAvailable (vunglePlacementID_Static)) 
			{
				//Play Ad
				Vungle.playAd (vunglePlacementID_Static);

				//Load Next Vungle Video
				Vungle.loadAd (vunglePlacementID_Static);
			} 
			//Check if Unity Ads is ready
			else if (UnityEngine.Advertisements.Advertisement.IsReady ()) 
			{
				//Show Unity Video
				UnityEngine.Advertisements.Advertisement.Show ();

			} 


		}
	}

}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using admob;
using GoogleMobileAds.Api;
using Heyzap;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

//The scripts and the stand-ins keep their state in statics, so the tests run one at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class AdsTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test writes into its own temporary folder,
	/// which Dispose deletes with its contents.
	/// </summary>
	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	/// <summary>
	/// Keys are the names of public static code fields on LanteVexADS; Show and Dispose reach them
	/// by reflection, so renaming a field breaks both only at run time.
	/// </summary>
	static readonly Dictionary<string, Action> placements = new Dictionary<string, Action>
	{
		["backAD"] = LanteVexADS.Back_Button_AD,
		["exitAD"] = LanteVexADS.Exit_Game_AD,
		["loadingAD"] = LanteVexADS.Loading_Screen_AD,
		["pauseAD"] = LanteVexADS.Pause_AD,
		["failedAD"] = LanteVexADS.Failed_AD,
		["completeAD"] = LanteVexADS.Complete_AD,
	};

	//Puts back what a test changed: ad removal, both once flags, the codes, the held native ads and
	//the networks' readiness
	public void Dispose()
	{
		// PlayerPrefs lives in a static dictionary for the whole run, so the 1 written by
		// AdRemovalStopsEveryPlacementAndNativeAd would otherwise reach every later test.
		PlayerPrefs.SetInt("ADSUNLOCK", 0);
		PelreVexInitialization.once = false;
		LanteVexADS.once = false;
		LanteVexADS.adsAreReady = false;
		foreach (string field in placements.Keys)
		{
			typeof(LanteVexADS).GetField(field).SetValue(null, string.Empty);
		}
		AdLoader.Ads.Clear();
		// Each reset call clears what the network remembers: a null AdMob ID and a null Unity game
		// ID make the ready checks false, HeyzapAds.Start clears availability and Vungle.init
		// empties its loaded placements.
		Admob.Instance().initAdmob(null, null);
		Advertisement.Initialize(null);
		HeyzapAds.Start(null, HeyzapAds.FLAG_NO_OPTIONS);
		Vungle.init(null, new string[0]);
		Directory.Delete(folder, true);
	}

	//Starts the networks as a scene does; a network named in notReady gets an empty ID
	static PelreVexInitialization Initialize(params string[] notReady)
	{
		// Reset first, so this new object is treated as the first initialization rather than as
		// the extra one that ASecondInitializationIsDestroyedAndStartsNothing expects to be
		// destroyed.
		PelreVexInitialization.once = false;
		PelreVexInitialization initialization = new GameObject().AddComponent<PelreVexInitialization>();
		// The networks treat only a null or empty ID as not ready, so Initialize("AdMob") should
		// leave just AdMob unable to show.
		initialization.admobInterID = notReady.Contains("AdMob") ? "" : "inter";
		initialization.unityID = notReady.Contains("Unity Ads") ? "" : "game";
		initialization.heyzapId = notReady.Contains("Heyzap") ? "" : "publisher";
		initialization.vungleAppID = notReady.Contains("Vungle") ? "" : "app";
		initialization.vunglePlacementID = "PLACEMENT";
		initialization.admobNativeID = "native";
		initialization.admobRewardedID = "rewarded";
		Engine.Frame();
		return initialization;
	}

	//Writes ads.xml and four icons of 10, 20, 30 and 40 bytes; returns the file:// URL of ads.xml
	string WriteConfig()
	{
		string xml = "<ads><game_version>2.1</game_version><show_splash>0</show_splash><loading_screen>03</loading_screen>"
			+ "<exit_game>02</exit_game><back_button>04</back_button><pause_game>07</pause_game><level_failed>01</level_failed>"
			+ "<level_complete>05</level_complete><moregames_link>more</moregames_link>";
		for (int i = 1; i <= 4; i++)
		{
			string icon = Path.Combine(folder, i + ".png");
			// Icon i holds i*10 bytes, so 1.png has 10 and 4.png has 40; TheFourHouseAdsAreLoaded
			// uses these lengths to tell which entry landed in which Ad_Contents.
			File.WriteAllBytes(icon, new byte[i * 10]);
			xml += "<ad_placement><image_url>" + new Uri(icon).AbsoluteUri + "</image_url><heading_text>Heading " + i
				+ "</heading_text><body_text>Body " + i + "</body_text><game_link>link " + i + "</game_link></ad_placement>";
		}
		File.WriteAllText(Path.Combine(folder, "ads.xml"), xml + "</ads>");
		return new Uri(Path.Combine(folder, "ads.xml")).AbsoluteUri;
	}

	static void RunConfig(string url)
	{
		// The URL must be set before Engine.Frame, because AddComponent only registers the script
		// and its Start runs inside the frame.
		new GameObject().AddComponent<LanteVexADS>().URL = url;
		Engine.Frame();
	}

	//The lines printed while the action ran, each cut to the part before ':' (the network's name)
	static string Shown(Action action)
	{
		StringWriter output = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		// Trim drops the carriage return of Windows line ends. Two Heyzap shows give
		// "Heyzap,Heyzap", a logged error gives a part starting with ERROR, and no output gives an
		// empty string.
		return string.Join(",", output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(line => line.Split(':')[0].Trim()));
	}

	static string Show(string field, string code)
	{
		typeof(LanteVexADS).GetField(field).SetValue(null, code);
		return Shown(placements[field]);
	}

	static GameObject Container(bool active)
	{
		GameObject container = new GameObject();
		container.SetActive(active);
		return container;
	}

	static AppInstallAD AppInstallScene(bool active)
	{
		AppInstallAD script = new GameObject().AddComponent<AppInstallAD>();
		script.AdContainer = Container(active);
		script.AdIcon = new GameObject().AddComponent<RawImage>();
		script.adHeadingText = new GameObject().AddComponent<Text>();
		script.adBodyText = new GameObject().AddComponent<Text>();
		return script;
	}

	static ContentAD ContentScene(bool active)
	{
		ContentAD script = new GameObject().AddComponent<ContentAD>();
		script.AdContainer = Container(active);
		script.AdContainer02 = Container(active);
		script.adIconQuad = Container(true);
		script.adIconQuad02 = Container(true);
		script.adIconQuad.AddComponent<MeshRenderer>();
		script.adIconQuad02.AddComponent<MeshRenderer>();
		// Each text mesh gets its own object, so the registered headline can be compared with
		// adHeadingText.gameObject by reference.
		TextMesh[] texts = Enumerable.Range(0, 6).Select(i => new GameObject().AddComponent<TextMesh>()).ToArray();
		(script.adHeadingText, script.adBodyText, script.adAdvertiserText) = (texts[0], texts[1], texts[2]);
		(script.adHeadingText02, script.adBodyText02, script.adAdvertiserText02) = (texts[3], texts[4], texts[5]);
		return script;
	}

	[Fact]
	public void InitializationStartsEveryNetworkAndCopiesTheIDs()
	{
		Initialize();
		Assert.True(PelreVexInitialization.once);
		Assert.Equal(("PLACEMENT", "native", "rewarded"), (LanteVexADS.vunglePlacementID_Static, LanteVexADS.admobNativeID_Static, LanteVexADS.admobRewardedID_Static));
		Assert.True(Admob.Instance().isInterstitialReady());
		Assert.True(Advertisement.IsReady());
		Assert.True(HZInterstitialAd.IsAvailable());
		Assert.True(Vungle.isAdvertAvailable("PLACEMENT"));
	}

	[Fact]
	public void ASecondInitializationIsDestroyedAndStartsNothing()
	{
		Initialize();
		PelreVexInitialization second = new GameObject().AddComponent<PelreVexInitialization>();
		second.vunglePlacementID = "OTHER";
		Engine.Frame();
		// The implicit bool conversion on Object is false once Destroy has marked the object, so
		// this checks that the second script's game object was destroyed.
		Assert.False(second.gameObject);
		Assert.Equal("PLACEMENT", LanteVexADS.vunglePlacementID_Static);
		Assert.True(Admob.Instance().isInterstitialReady() && Advertisement.IsReady() && HZInterstitialAd.IsAvailable() && Vungle.isAdvertAvailable("PLACEMENT"));
	}

	[Fact]
	public void ConfigIsReadFromTheXml()
	{
		RunConfig(WriteConfig());
		Assert.Equal(new[] { "2.1", "0", "03", "02", "04", "07", "01", "05", "more" }, new[] { LanteVexADS.version_number, LanteVexADS.showSplash,
			LanteVexADS.loadingAD, LanteVexADS.exitAD, LanteVexADS.backAD, LanteVexADS.pauseAD, LanteVexADS.failedAD, LanteVexADS.completeAD, LanteVexADS.moreGames_link });
		Assert.True(LanteVexADS.once);
	}

	[Fact]
	public void AFailedConfigDownloadLogsErrorAndLeavesTheCodesEmpty()
	{
		// missing.xml does not exist, so WWW catches the file error and sets its error property
		// instead of throwing.
		Assert.Contains("ERROR", Shown(() => RunConfig(new Uri(Path.Combine(folder, "missing.xml")).AbsoluteUri)));
		Assert.All(placements.Keys, field => Assert.Equal(string.Empty, typeof(LanteVexADS).GetField(field).GetValue(null)));
		Assert.False(LanteVexADS.adsAreReady);
		Assert.True(LanteVexADS.once);
	}

	[Fact]
	public void TheFourHouseAdsAreLoaded()
	{
		RunConfig(WriteConfig());
		LanteVexADS.Ad_Contents[] ads = { LanteVexADS.mainMenuAD, LanteVexADS.loadingScreenAD, LanteVexADS.gameplayAD, LanteVexADS.panelsAD };
		for (int i = 1; i <= 4; i++)
		{
			LanteVexADS.Ad_Contents ad = ads[i - 1];
			Assert.Equal(("Heading " + i, "Body " + i, "link " + i), (ad.ad_heading, ad.ad_body, ad.ad_link));
			Assert.Equal(i * 10, ad.ad_Icon.GetRawTextureData().Length);
		}
		Assert.True(LanteVexADS.adsAreReady);
	}

	[Fact]
	public void PlacementsShowTheNetworksTheConfigPicks()
	{
		Initialize();
		RunConfig(WriteConfig());
		//Twice each: a shown ad is reloaded
		Assert.Equal("Heyzap,Heyzap", Shown(() => { LanteVexADS.Back_Button_AD(); LanteVexADS.Back_Button_AD(); }));
		// Advertisement.IsReady stays true after Show, so this pair would pass even without a
		// reload; Heyzap, Vungle and AdMob clear their readiness when they show.
		Assert.Equal("Unity Ads,Unity Ads", Shown(() => { LanteVexADS.Exit_Game_AD(); LanteVexADS.Exit_Game_AD(); }));
		Assert.Equal("Vungle,Vungle", Shown(() => { LanteVexADS.Loading_Screen_AD(); LanteVexADS.Loading_Screen_AD(); }));
		Assert.Equal("AdMob,AdMob", Shown(() => { LanteVexADS.Pause_AD(); LanteVexADS.Pause_AD(); }));
		// Failed_AD and Complete_AD run once: codes 01 and 05 from WriteConfig put Vungle and
		// Heyzap first in their orders.
		Assert.Equal("Vungle", Shown(LanteVexADS.Failed_AD));
		Assert.Equal("Heyzap", Shown(LanteVexADS.Complete_AD));
	}

	/// <summary>
	/// With every network ready, backAD codes 01 to 04 pick AdMob, Unity Ads, Vungle and Heyzap,
	/// while 05, 06 and an empty code show nothing; exitAD and loadingAD show AdMob for an empty
	/// code. The last four rows leave the picked network without an ID and expect no output at all.
	/// </summary>
	[Theory]
	[InlineData("backAD", "01", null, "AdMob")]
	[InlineData("backAD", "02", null, "Unity Ads")]
	[InlineData("backAD", "03", null, "Vungle")]
	[InlineData("backAD", "04", null, "Heyzap")]
	[InlineData("backAD", "05", null, "")]
	[InlineData("backAD", "06", null, "")]
	[InlineData("backAD", "", null, "")]
	[InlineData("exitAD", "", null, "AdMob")]
	[InlineData("loadingAD", "", null, "AdMob")]
	[InlineData("backAD", "01", "AdMob", "")]
	[InlineData("backAD", "02", "Unity Ads", "")]
	[InlineData("backAD", "03", "Vungle", "")]
	[InlineData("backAD", "04", "Heyzap", "")]
	public void AShortPlacementShowsOnlyItsCodesNetworkWhenReady(string field, string code, string notReady, string expected)
	{
		// notReady is a string, so the call wraps it in a one-element array even when it is null;
		// an array holding only null matches no network name, so every network gets its ID.
		Initialize(notReady);
		Assert.Equal(expected, Show(field, code));
	}

	[Theory]
	[InlineData("pauseAD", "01", "Vungle,Unity Ads,Heyzap,AdMob")]
	[InlineData("pauseAD", "02", "Vungle,Heyzap,Unity Ads,AdMob")]
	[InlineData("pauseAD", "03", "Unity Ads,AdMob,Heyzap,Vungle")]
	[InlineData("pauseAD", "04", "Unity Ads,Vungle,Heyzap,AdMob")]
	[InlineData("pauseAD", "05", "Heyzap,Unity Ads,Vungle,AdMob")]
	[InlineData("pauseAD", "06", "Heyzap,AdMob,Unity Ads,Vungle")]
	[InlineData("pauseAD", "07", "AdMob,Unity Ads,Vungle,Heyzap")]
	[InlineData("pauseAD", "08", "AdMob,Heyzap,Vungle,Unity Ads")]
	[InlineData("pauseAD", "", "Unity Ads,Vungle,Heyzap,AdMob")]
	[InlineData("failedAD", "", "Heyzap,Unity Ads,Vungle,AdMob")]
	[InlineData("completeAD", "", "Vungle,Unity Ads,Heyzap,AdMob")]
	public void ALongPlacementShowsTheFirstReadyNetworkInItsOrder(string field, string code, string order)
	{
		// Each pass leaves the first skipped networks of the order without an ID and expects the
		// next one. For code 01, skipped=1 leaves Vungle empty and expects Unity Ads; skipped=4
		// leaves all four empty and expects no output.
		string[] networks = order.Split(',');
		for (int skipped = 0; skipped <= 4; skipped++)
		{
			Initialize(networks.Take(skipped).ToArray());
			Assert.Equal(skipped < 4 ? networks[skipped] : "", Show(field, code));
		}
	}

	[Fact]
	public void AdRemovalStopsEveryPlacementAndNativeAd()
	{
		Initialize();
		AdLoader.Ads.Add(new NativeAppInstallAd("Heading", "Body", new Texture2D(new byte[1])));
		AdLoader.Ads.Add(new NativeContentAd("Heading", "Body", "Advertiser", new List<Texture2D> { new Texture2D(new byte[1]) }));
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		// Every code, including the empty one, on all six placements must print nothing;
		// concatenating the six results makes any single output fail the check.
		foreach (string code in new[] { "", "01", "02", "03", "04", "05", "06", "07", "08" })
		{
			Assert.Equal("", string.Concat(placements.Keys.Select(field => Show(field, code))));
		}
		// Containers start hidden and must still be hidden after a frame in which both native
		// formats are held.
		AppInstallAD appInstall = AppInstallScene(false);
		ContentAD content = ContentScene(false);
		Engine.Frame();
		Assert.False(appInstall.AdContainer.activeSelf || content.AdContainer.activeSelf || content.AdContainer02.activeSelf);
	}

	[Fact]
	public void TheAppInstallAdFillsItsUIAndRegistersIt()
	{
		Initialize();
		Texture2D icon = new Texture2D(new byte[3]);
		NativeAppInstallAd ad = new NativeAppInstallAd("Heading", "Body", icon);
		AdLoader.Ads.Add(ad);
		AppInstallAD script = AppInstallScene(false);
		Engine.Frame();
		Assert.True(script.AdContainer.activeSelf);
		Assert.Equal(("Heading", "Body"), (script.adHeadingText.text, script.adBodyText.text));
		Assert.Same(icon, script.AdIcon.texture);
		Assert.Equal(new[] { script.AdIcon.gameObject, script.adHeadingText.gameObject, script.adBodyText.gameObject },
			new[] { ad.registered["icon"], ad.registered["headline"], ad.registered["body"] });
	}

	[Fact]
	public void TheContentAdFillsBothContainersAndRegistersTheQuadAndTheHeading()
	{
		Initialize();
		Texture2D image = new Texture2D(new byte[3]);
		NativeContentAd ad = new NativeContentAd("Heading", "Body", "Advertiser", new List<Texture2D> { image, new Texture2D(new byte[1]) });
		AdLoader.Ads.Add(ad);
		ContentAD script = ContentScene(false);
		Engine.Frame();
		Assert.True(script.AdContainer.activeSelf && script.AdContainer02.activeSelf);
		Assert.Equal(new[] { "Heading", "Body", "Advertiser", "Heading", "Body", "Advertiser" }, new[] { script.adHeadingText.text, script.adBodyText.text,
			script.adAdvertiserText.text, script.adHeadingText02.text, script.adBodyText02.text, script.adAdvertiserText02.text });
		Assert.Same(image, script.adIconQuad.GetComponent<MeshRenderer>().material.mainTexture);
		Assert.Same(image, script.adIconQuad02.GetComponent<MeshRenderer>().material.mainTexture);
		// NativeContentAd offers registration for the logo and the headline only, and the test
		// expects the quad under logo.
		Assert.Equal(new[] { script.adIconQuad, script.adHeadingText.gameObject }, new[] { ad.registered["logo"], ad.registered["headline"] });
	}

	[Theory]
	[InlineData("native", false)]
	[InlineData("", true)]
	public void ANativeAdThatFailsToLoadHidesItsContainers(string nativeID, bool held)
	{
		// AdLoader.LoadAd fails on a no-fill when no ads are held, as in the first row, and on an
		// empty ad unit ID even with both formats held, as in the second. The failure event runs
		// on a separate thread where SetActive throws and the exception is only logged, so the
		// containers can end up hidden only if the hiding happens on the main thread within this
		// one frame.
		LanteVexADS.admobNativeID_Static = nativeID;
		if (held)
		{
			AdLoader.Ads.Add(new NativeAppInstallAd("Heading", "Body", new Texture2D(new byte[1])));
			AdLoader.Ads.Add(new NativeContentAd("Heading", "Body", "Advertiser", new List<Texture2D> { new Texture2D(new byte[1]) }));
		}
		AppInstallAD appInstall = AppInstallScene(true);
		ContentAD content = ContentScene(true);
		Engine.Frame();
		Assert.False(appInstall.AdContainer.activeSelf || content.AdContainer.activeSelf || content.AdContainer02.activeSelf);
	}
}

// The start: plays the Unity engine's part for one scene that uses the four ad scripts, with the
// stand-ins of stubs/. Usage: dotnet run --project example -- <URL of ads.xml>
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using GoogleMobileAds.Api;

//One sample ad of each native format for the Google stand-in
AdLoader.Ads.Add(new NativeAppInstallAd("Puzzle Quest", "Install and solve 500 puzzles.", new Texture2D(new byte[64])));
// AdLoader.LoadAd answers with the first held ad of the format a loader asks for, so one ad of
// each format is enough for both native scripts; the byte counts, 64 and 48, are what Bytes later
// prints for the icon and the image.
AdLoader.Ads.Add(new NativeContentAd("Daily Tips", "Five tricks for higher scores.", "Game News", new List<Texture2D> { new Texture2D(new byte[48]) }));

//Initialization object, with sample IDs for every network
PelreVexInitialization initialization = new GameObject().AddComponent<PelreVexInitialization>();
// Any non-empty ID will do: the network classes count only a null or empty ID as not ready, and a
// network that is not ready prints nothing when asked to show.
initialization.admobBannerID = "sample-admob-banner";
initialization.admobInterID = "sample-admob-interstitial";
initialization.admobNativeID = "sample-admob-native";
initialization.admobRewardedID = "sample-admob-rewarded";
initialization.unityID = "sample-unity-game";
initialization.heyzapId = "sample-heyzap-publisher";
initialization.vungleAppID = "sample-vungle-app";
initialization.vunglePlacementID = "SAMPLE_PLACEMENT";

//Placement config object
LanteVexADS ads = new GameObject().AddComponent<LanteVexADS>();
ads.URL = args[0];

//App-install ad UI, its container inactive
AppInstallAD appInstall = new GameObject().AddComponent<AppInstallAD>();
// Starting hidden means the later printout of activeSelf shows whether the loaded ad made the
// container visible.
appInstall.AdContainer = Inactive();
appInstall.AdIcon = new GameObject().AddComponent<RawImage>();
appInstall.adHeadingText = new GameObject().AddComponent<Text>();
appInstall.adBodyText = new GameObject().AddComponent<Text>();

//Content ad UI: two world-space containers, each a quad and three text meshes
ContentAD content = new GameObject().AddComponent<ContentAD>();
content.AdContainer = Inactive();
// Quad adds the MeshRenderer that ContentUI reads; without it GetComponent returns null and the
// printout throws.
content.adIconQuad = Quad();
content.adHeadingText = Mesh();
content.adBodyText = Mesh();
content.adAdvertiserText = Mesh();
content.AdContainer02 = Inactive();
content.adIconQuad02 = Quad();
content.adHeadingText02 = Mesh();
content.adBodyText02 = Mesh();
content.adAdvertiserText02 = Mesh();

//Start every script, then one frame of Update
Engine.Frame();

// A single frame is enough for everything printed below: WWW downloads finish inside its
// constructor and Engine.OffMainThread waits for each callback thread, so each Start has its
// result before the frame ends.
Console.WriteLine("Networks started: " + PelreVexInitialization.once);
Console.WriteLine("Version " + LanteVexADS.version_number + ", splash " + LanteVexADS.showSplash + ", more games " + LanteVexADS.moreGames_link);
Console.WriteLine("Codes: loading '" + LanteVexADS.loadingAD + "', exit '" + LanteVexADS.exitAD + "', back '" + LanteVexADS.backAD
	+ "', pause '" + LanteVexADS.pauseAD + "', complete '" + LanteVexADS.completeAD + "', failed '" + LanteVexADS.failedAD + "'");
Console.WriteLine("House ads ready: " + LanteVexADS.adsAreReady);
HouseAd("Main menu", LanteVexADS.mainMenuAD);
HouseAd("Loading screen", LanteVexADS.loadingScreenAD);
HouseAd("Gameplay", LanteVexADS.gameplayAD);
HouseAd("Panels", LanteVexADS.panelsAD);
Console.WriteLine("App-install ad: active " + appInstall.AdContainer.activeSelf + ", '" + appInstall.adHeadingText.text + "', '"
	+ appInstall.adBodyText.text + "', icon " + Bytes(appInstall.AdIcon.texture));
ContentUI(1, content.AdContainer, content.adIconQuad, content.adHeadingText, content.adBodyText, content.adAdvertiserText);
ContentUI(2, content.AdContainer02, content.adIconQuad02, content.adHeadingText02, content.adBodyText02, content.adAdvertiserText02);

//The six placements, as the game's panels call them
Placement("Back_Button_AD", LanteVexADS.Back_Button_AD);
// Each placement prints its name, then any line a network prints when it shows; a name followed by
// nothing means no network showed.
Placement("Exit_Game_AD", LanteVexADS.Exit_Game_AD);
Placement("Loading_Screen_AD", LanteVexADS.Loading_Screen_AD);
Placement("Pause_AD", LanteVexADS.Pause_AD);
Placement("Failed_AD", LanteVexADS.Failed_AD);
Placement("Complete_AD", LanteVexADS.Complete_AD);

static GameObject Inactive()
{
	GameObject container = new GameObject();
	container.SetActive(false);
	return container;
}

static GameObject Quad()
{
	GameObject quad = new GameObject();
	quad.AddComponent<MeshRenderer>();
	return quad;
}

static TextMesh Mesh()
{
	return new GameObject().AddComponent<TextMesh>();
}

// Printing the byte count identifies which texture arrived; null gives none, while a texture made
// from a failed WWW download has zero bytes.
static string Bytes(Texture2D texture)
{
	return texture == null ? "none" : texture.GetRawTextureData().Length + " bytes";
}

static void HouseAd(string name, LanteVexADS.Ad_Contents ad)
{
	Console.WriteLine(name + ": '" + ad.ad_heading + "', '" + ad.ad_body + "', " + ad.ad_link + ", icon " + Bytes(ad.ad_Icon));
}

static void ContentUI(int number, GameObject container, GameObject quad, TextMesh heading, TextMesh body, TextMesh advertiser)
{
	Console.WriteLine("Content ad " + number + ": active " + container.activeSelf + ", '" + heading.text + "', '" + body.text + "', '"
		+ advertiser.text + "', image " + Bytes(quad.GetComponent<MeshRenderer>().material.mainTexture));
}

// The label goes first so that the network lines printed by show fall under it.
static void Placement(string name, Action show)
{
	Console.WriteLine(name + ":");
	show();
}

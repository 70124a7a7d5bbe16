// Stand-in for the Google Mobile Ads plugin's native ads (GoogleMobileAds.Api). It serves only the
// ads that the example or a test puts into AdLoader.Ads; nothing is fetched or shown. As on a device,
// its events arrive on a thread of its own.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class AdLoader
	{
		//The ads this stand-in holds, empty until the example or a test adds some
		public static readonly List<object> Ads = new List<object>();

		readonly Builder request;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<NativeAppInstallAdEventArgs> OnNativeAppInstallAdLoaded;
		public event EventHandler<NativeContentAdEventArgs> OnNativeContentAdLoaded;

		AdLoader(Builder request)
		{
			this.request = request;
		}

		public class Builder
		{
			internal readonly string adUnitID;
			internal bool appInstall;
			internal bool content;

			public Builder(string adUnitID)
			{
				this.adUnitID = adUnitID;
			}

			public Builder ForNativeAppInstallAd()
			{
				appInstall = true;
				return this;
			}

			public Builder ForNativeContentAd()
			{
				content = true;
				return this;
			}

			public AdLoader Build()
			{
				return new AdLoader(this);
			}
		}

		//Raises the loaded event with the first held ad of a requested format; an empty ad unit ID, or
		//no such ad ("No fill"), raises the failure; each off the main thread
		public void LoadAd(AdRequest adRequest)
		{
			if (!string.IsNullOrEmpty(request.adUnitID))
			{
				foreach (object ad in Ads)
				{
					if (request.appInstall && ad is NativeAppInstallAd appInstallAd)
					{
						Engine.OffMainThread(() => OnNativeAppInstallAdLoaded?.Invoke(this, new NativeAppInstallAdEventArgs { nativeAd = appInstallAd }));
						return;
					}
					if (request.content && ad is NativeContentAd contentAd)
					{
						Engine.OffMainThread(() => OnNativeContentAdLoaded?.Invoke(this, new NativeContentAdEventArgs { nativeAd = contentAd }));
						return;
					}
				}
			}
			Engine.OffMainThread(() => OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs()));
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class NativeAppInstallAdEventArgs : EventArgs
	{
		public NativeAppInstallAd nativeAd;
	}

	public class NativeContentAdEventArgs : EventArgs
	{
		public NativeContentAd nativeAd;
	}

	//What both native formats share: the objects registered as clickable, by asset name
	public class NativeAd
	{
		public readonly Dictionary<string, GameObject> registered = new Dictionary<string, GameObject>();

		protected bool Register(string asset, GameObject gameObject)
		{
			registered[asset] = gameObject;
			return true;
		}
	}

	public class NativeAppInstallAd : NativeAd
	{
		readonly string headline;
		readonly string body;
		readonly Texture2D icon;

		public NativeAppInstallAd(string headline, string body, Texture2D icon)
		{
			this.headline = headline;
			this.body = body;
			this.icon = icon;
		}

		public string GetHeadlineText() { return headline; }
		public string GetBodyText() { return body; }
		public Texture2D GetIconTexture() { return icon; }

		public bool RegisterIconImageGameObject(GameObject gameObject) { return Register("icon", gameObject); }
		public bool RegisterHeadlineTextGameObject(GameObject gameObject) { return Register("headline", gameObject); }
		public bool RegisterBodyTextGameObject(GameObject gameObject) { return Register("body", gameObject); }
	}

	public class NativeContentAd : NativeAd
	{
		readonly string headline;
		readonly string body;
		readonly string advertiser;
		readonly List<Texture2D> images;

		public NativeContentAd(string headline, string body, string advertiser, List<Texture2D> images)
		{
			this.headline = headline;
			this.body = body;
			this.advertiser = advertiser;
			this.images = images;
		}

		public string GetHeadlineText() { return headline; }
		public string GetBodyText() { return body; }
		public string GetAdvertiserText() { return advertiser; }
		public List<Texture2D> GetImageTextures() { return images; }

		public bool RegisterLogoImageGameObject(GameObject gameObject) { return Register("logo", gameObject); }
		public bool RegisterHeadlineTextGameObject(GameObject gameObject) { return Register("headline", gameObject); }
	}
}

// Stand-ins for the ad networks that AdsManager calls: AdMob (GoogleMobileAds.Api), Heyzap, Unity Ads
// (UnityEngine.Advertisements) and Leadbolt (AppTrackerAndroid). No network is reached; each prints
// the ad it would show. An AdMob interstitial and a Unity Ads video are ready once loaded and used up
// when shown; a fetched Heyzap rewarded video plays to its end.
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		bool visible;

		public BannerView(string adUnitId, AdSize size, AdPosition position) { }

		public void LoadAd(AdRequest request) { }

		public void Show()
		{
			if (!visible)
				Engine.Print("ad: AdMob banner shown");
			visible = true;
		}

		public void Hide()
		{
			if (visible)
				Engine.Print("ad: AdMob banner hidden");
			visible = false;
		}
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd(string adUnitId) { }

		/// <summary>
		/// Loaded at once here; the AdMob SDK fetches the ad over the network, and IsLoaded stays
		/// false until that finishes.
		/// </summary>
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (loaded)
				Engine.Print("ad: AdMob interstitial");
			loaded = false;
		}
	}
}

namespace UnityEngine.Advertisements
{
	public class ShowOptions { }

	public static class Advertisement
	{
		static bool ready;

		public static void Initialize(string appId, bool testMode)
		{
			Engine.Print("ad: Unity Ads started");
			// Ready straight after Initialize in this stub, and for any placement; Unity Ads is
			// ready only once an ad has been downloaded.
			ready = true;
		}

		public static bool isReady(string placementId) { return ready; }

		public static void Show(string placementId, ShowOptions options)
		{
			if (ready)
				Engine.Print("ad: Unity Ads video");
			ready = false;
		}
	}
}

public static class HeyzapAds
{
	public const int FLAG_NO_OPTIONS = 0;

	public static void start(string publisherId, int options) { Engine.Print("ad: Heyzap started"); }
}

public static class HZInterstitialAd
{
	public static void show(string tag) { Engine.Print("ad: Heyzap interstitial"); }
}

public static class HZIncentivizedAd
{
	public delegate void AdDisplayListener(string adState, string adTag);

	static AdDisplayListener listener;
	static HashSet<string> fetched = new HashSet<string>();

	public static void setDisplayListener(AdDisplayListener displayListener) { listener = displayListener; }
	public static void fetch(string tag) { fetched.Add(tag); }
	public static bool isAvailable(string tag) { return fetched.Contains(tag); }

	public static void show(string tag)
	{
		if (!fetched.Remove(tag))
			return;
		Engine.Print("ad: Heyzap rewarded video");
		foreach (var state in new[] { "show", "incentivized_result_complete", "hide" })
			listener(state, tag);
	}
}

public static class AppTrackerAndroid
{
	public static void startSession(string appKey) { Engine.Print("ad: Leadbolt started"); }
	public static void loadModuleToCache(string placement) { }
	public static void loadModule(string placement) { Engine.Print("ad: Leadbolt " + placement); }
}

/*
 * Wraps several ad networks behind one static API. InitiateAds, reached through the lazily created
 * GetInstance object, loads the AdMob banner and interstitial, starts the Heyzap, Unity Ads and
 * AppTracker sessions, and prefetches their ads. The static show and hide methods then use the
 * shared bannerView and interstitial fields, so InitiateAds has to run first or those calls
 * dereference null. ShowAd cycles through the networks with a counter kept under the AD_TO_SHOW
 * PlayerPrefs key, so the rotation carries on across app launches.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class AdsManager{

		private static BannerView bannerView;
		private static InterstitialAd interstitial;
		/// <summary>
		/// Position in the ShowAd rotation; loaded from PlayerPrefs in InitiateAds and saved after
		/// each ShowAd call.
		/// </summary>
		private static int adToShow = -1;
		private static bool isEnabled = true;

		private static AdsManager instance;
		string ADMOB_ID_BANNER ="YOUR_ADMOB_BANNER_ID";
		string ADMOB_ID_INTERSTITIAL = "YOUR_ADMOB_INTERSTITIAL_ID";
		string LEADBOLT_ID="YOUR_LEADBOLT_ID";
		string HEYZAP_ID="YOUR_HEYZAP_ID";
		string UNITY_APP_ID="YOUR_UNITY_ADS_APP_ID";

		/// <summary>
		/// Only a completed rewarded video changes anything: it passes 50 to GameData.setCoins, the
		/// same call the store makes with a negative price when it charges. Every other state is
		/// ignored.
		/// </summary>
		private HZIncentivizedAd.AdDisplayListener listener = delegate(string adState, string adTag) {
		if (adState.Equals("show")){
		}
		if (adState.Equals("hide")){
		}
		if (adState.Equals("click")){
		}
		if (adState.Equals("failed")){
		}
		if (adState.Equals("available")){
		}
		if (adState.Equals("fetch_failed")){
		}
		if (adState.Equals("incentivized_result_complete")){
				GameData.setCoins(50);
		}
		if (adState.Equals("incentivized_result_incomplete")){
		}
	};
	static HZIncentivizedAd.AdDisplayListener an;
	/// <summary>
	/// Creates the single instance on the first call and returns that same object afterwards.
	/// </summary>
	public static AdsManager GetInstance (){
			if (instance == null){
				instance = new AdsManager ();
			}
			return instance;
	}
	public void InitiateAds()
	{
		if (!isEnabled)
			return;
		// Restores the rotation position, or -1 when nothing has been saved yet.
		adToShow = PlayerPrefs.GetInt("AD_TO_SHOW", -1);
		RequestBanner();
		RequestInterstitial();
		HeyzapAds.start (HEYZAP_ID, HeyzapAds.FLAG_NO_OPTIONS);
		HZIncentivizedAd.setDisplayListener(listener);
		// Prefetches the rewarded video so that a later ShowRewardedAd can find it available.
		HZIncentivizedAd.fetch("default");
		UnityEngine.Advertisements.Advertisement.Initialize (UNITY_APP_ID, false);
		AppTrackerAndroid.startSession (LEADBOLT_ID);
		AppTrackerAndroid.loadModuleToCache ("inapp");
		AppTrackerAndroid.loadModuleToCache ("video");
	}
	// Show banner from admob.
	public static void ShowBannerAd()
	{
		if (!isEnabled)
			return;
		bannerView.Hide();
		bannerView.Show();
	}
	public static void ShowRewardedAd()
	{
		if(HZIncentivizedAd.isAvailable("default")) 
		{
			HZIncentivizedAd.show("default");
		}
		// Fetches again whether or not a video was shown, so the next request has one ready.
		HZIncentivizedAd.fetch("default");
	}
	// Show an ad, rotating between the networks
	public static void ShowAd()
	{
		if (!isEnabled)
			return;
		// adToShow steps from -1 to 8; at -1 nothing is shown, so the first call after a wrap
		// shows no ad.
		if (adToShow > 8)
				adToShow = -1;
		
		// Example: a stored value of 3 shows a Unity Ads video if one is ready, otherwise a Heyzap
		// interstitial, and then saves 4. Cases 1 and 6 open an AppTracker module and recache it
		// straight away for its next turn.
		switch (adToShow)
		{
		case 0:
			HZInterstitialAd.show("default");
			break;
		case 1:
			AppTrackerAndroid.loadModule ("inapp");
			AppTrackerAndroid.loadModuleToCache ("inapp");
			break;
		case 2:
			ShowInterstitial();
			break;
		case 3:
			if (UnityEngine.Advertisements.Advertisement.isReady(null))
			{
				UnityEngine.Advertisements.Advertisement.Show (null, null);
			}
			else
			{
				HZInterstitialAd.show("default");
			}
			break;
		case 4:
			ShowInterstitial();
			break;
		case 5:
			HZInterstitialAd.show("default");
			break;
		case 6:
			AppTrackerAndroid.loadModule ("video");
			AppTrackerAndroid.loadModuleToCache ("video");
			break;
		case 7:
			ShowInterstitial();
			break;			
		case 8:
			if (UnityEngine.Advertisements.Advertisement.isReady(null))
			{
				UnityEngine.Advertisements.Advertisement.Show (null, null);
			}
			else
			{
				ShowInterstitial();
			}
			break;
		}
		// Saving straight away keeps the rotation position even if the app is killed before the
		// next call.
		adToShow++;
		PlayerPrefs.SetInt("AD_TO_SHOW", adToShow);
		PlayerPrefs.Save();
	}
	// Hide banner from admob when its show start
	public static void HideAdMobBanner()
	{
		if (!isEnabled)
			return;
		bannerView.Hide();
	}
	// Request banner from admob
	void RequestBanner()
	{
		// The banner view is created once and reused; each call only loads a fresh ad into it.
		if(bannerView==null){
			bannerView = new BannerView(ADMOB_ID_BANNER, AdSize.Banner, AdPosition.Bottom);
		}
        bannerView.LoadAd(createAdRequest());
	}
	// Request interstitial from admob
	void RequestInterstitial()
	{	
		// Replaces any previous interstitial object; ShowInterstitial checks IsLoaded on this one.
		interstitial = new InterstitialAd(ADMOB_ID_INTERSTITIAL);
        interstitial.LoadAd(createAdRequest());
	}
	AdRequest createAdRequest()
	{
		// Every AdMob request uses the same builder settings: two test devices, the keyword game,
		// and child-directed treatment set to false.
		return new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator)
                .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
                .AddKeyword("game")
                .TagForChildDirectedTreatment(false)
                .Build();
	}
	private static void ShowInterstitial()
	{
		// When AdMob has nothing loaded yet, an AppTracker in-app ad is shown and recached in its
		// place.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else
		{
			Debug.Log("Interstitial is not ready yet.");
			AppTrackerAndroid.loadModule ("inapp");
			AppTrackerAndroid.loadModuleToCache ("inapp");
		}
	}	
	public static void ShowRate(){
		// Opens the game's store listing through a market URI.
		Application.OpenURL("market://details?id=com.example.shooter");
	}
	public static void ShowMore(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleStudio");
	}
}

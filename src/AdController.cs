/*
 * Creates a top banner ad through the Google Mobile Ads plugin on Awake and tracks whether it has
 * loaded, so other code can call IsBanner. The banner event handlers log to the console and, when
 * an analytics object is assigned, send an AdMob event. A failed load hides the banner and
 * immediately requests a new one.
 */
using UnityEngine;
using System;
using GoogleMobileAds.Api;

public class AdController : MonoBehaviourSingleton<AdController>
{
	public GoogleAnalyticsV3 googleAnalytics;
	
	private static string AndroidBannerID = "YOUR_ANDROID_BANNER_AD_UNIT_ID";
	private static string iOSBannerID = "YOUR_IOS_BANNER_AD_UNIT_ID";

	private BannerView bannerView;
	/// <summary>
	/// True only between a successful load and the next failure; IsBanner also needs a live banner
	/// view.
	/// </summary>
	private bool loaded = false;
	private string currentBannerID = string.Empty;
	
	protected override void Awake()
	{
		CreateBannerNewAd();
		base.Awake();
	}
	
	public void CreateBannerNewAd()
	{
		// On platforms other than iPhone and Android, the ID keeps its previous value.
		if(Application.platform == RuntimePlatform.IPhonePlayer){
			currentBannerID = iOSBannerID;
		}else if(Application.platform == RuntimePlatform.Android){
			currentBannerID = AndroidBannerID;
		}
		// The old banner is destroyed before a new one replaces it, so only one view is kept at a
		// time.
		if(bannerView != null) bannerView.Destroy();
		bannerView = new BannerView(currentBannerID, AdSize.Banner, AdPosition.Top);
		bannerView.AdOpened += HandleAdOpen;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.LoadAd(new AdRequest.Builder().Build());

		Debug.Log("Current banner ID: "+ currentBannerID);
	}
	public bool IsBanner()
	{
		return bannerView != null && loaded;
	}

	public string GetCurrentBannerID()
	{
		return currentBannerID;
	}
	
	#region Banner callback handlers
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		Debug.Log("AD Controller: Failed to load: " + args.Message);

		loaded = false;
		bannerView.Hide();

		// LOAD NEW BANNER AD
		CreateBannerNewAd();
		
		// ReferenceEquals checks for a plain null reference and bypasses Unity's overloaded
		// equality.
		if(!object.ReferenceEquals(null, googleAnalytics))
		{
			googleAnalytics.LogEvent(new EventHitBuilder()
				.SetEventCategory("AdMob")
				.SetEventAction("FailedToLoad"));
		}
	}
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		Debug.Log("AD Controller: Loaded");
		loaded = true;
		bannerView.Show();
		
		if(!object.ReferenceEquals(null, googleAnalytics))
		{
			googleAnalytics.LogEvent(new EventHitBuilder()
				.SetEventCategory("AdMob")
				.SetEventAction("Loaded"));
		}
	}
	
	public void HandleAdOpen(object sender, EventArgs args)
	{
		Debug.Log("AD Controller: Clicked");
		
		if(!object.ReferenceEquals(null, googleAnalytics))
		{
			googleAnalytics.LogEvent(new EventHitBuilder()
				.SetEventCategory("AdMob")
				.SetEventAction("Clicked"));
		}
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		Debug.Log("AD Controller: Closed");
		
		if(!object.ReferenceEquals(null, googleAnalytics))
		{
			googleAnalytics.LogEvent(new EventHitBuilder()
				.SetEventCategory("AdMob")
				.SetEventAction("Closed"));
		}
	}
	
	#endregion

}

/*
 * Keeps one AdMob interstitial requested at a time. Awake creates the first ad; a failed load or a
 * closed ad triggers a new request, which destroys the previous ad object. Show displays an ad
 * only if it reports itself loaded. Each ad event is logged and, when an analytics component is
 * assigned, also sent as an "AdMob" event.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InterstitialAdController : MonoBehaviourSingleton<InterstitialAdController>
{
    private InterstitialAd interstitialView = null;
    private string currentBannerID = string.Empty;
    private bool loaded = false;
    public GoogleAnalyticsV3 googleAnalytics;
    private static string AndroidInterBannerID = "YOUR_ANDROID_AD_UNIT_ID";
    private static string iOSInterBannerID = "YOUR_IOS_AD_UNIT_ID";

    // Use this for initialization
    protected override void Awake ()
    {
        // The ad is requested before base.Awake runs.
        CreateNewInterstitialAd();

        base.Awake();
    }

    public void CreateNewInterstitialAd(){
        // On platforms other than iPhone and Android the ID stays as it was, which is empty at
        // first.
        if(Application.platform == RuntimePlatform.IPhonePlayer){
            currentBannerID = iOSInterBannerID;
        }else if(Application.platform == RuntimePlatform.Android){
            currentBannerID = AndroidInterBannerID;
        }
        // The previous ad is destroyed before it is replaced.
        if (interstitialView != null) interstitialView.Destroy();
        interstitialView = new InterstitialAd(currentBannerID);
        
        AdRequest request = new AdRequest.Builder().Build();
        interstitialView.LoadAd(request);

        // Each call creates a fresh ad, so the handlers are attached to every new instance.
        if (interstitialView != null)
        {
            interstitialView.AdOpened += HandleAdOpen;
            interstitialView.AdFailedToLoad += HandleAdFailedToLoad;
            interstitialView.AdLoaded += HandleAdLoaded;
            interstitialView.AdClosed += HandleAdClosed;
        }

        Debug.Log("Current banner ID: " + currentBannerID);
    }

    public bool IsLoaded(){
        // Requires Awake to have created an ad first.
        return interstitialView.IsLoaded();
    }

    public void Show(){
        if(IsLoaded())interstitialView.Show();
    }

    public string GetCurrentBannerID(){
        return currentBannerID;
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        Debug.Log("AD Controller: Failed to load: " + args.Message);
        loaded = false;
        // Requests again right away, so repeated failures keep retrying with a new ad each time.
        CreateNewInterstitialAd();
        
        // This is a plain reference check; unlike Unity's bool conversion, it does not treat a
        // destroyed component as missing.
        if(object.ReferenceEquals(null, googleAnalytics) == false)
            googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("AdMob")
                    .SetEventAction("FailedToLoad")
                    );
    }

    public void HandleAdLoaded(object sender, System.EventArgs args)
    {
        Debug.Log("AD Controller: Loaded");
        loaded = true;

        if(object.ReferenceEquals(null, googleAnalytics) == false)
            googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("AdMob")
                    .SetEventAction("Loaded")
                    );
    }

    public void HandleAdOpen(object sender, System.EventArgs args)
    {
        Debug.Log("AD Controller: Clicked");

        if(object.ReferenceEquals(null, googleAnalytics) == false)
            googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("AdMob")
                    .SetEventAction("Clicked")
                    );
    }

    public void HandleAdClosed(object sender, System.EventArgs args)
    {
        Debug.Log("AD Controller: Closed");

        if(object.ReferenceEquals(null, googleAnalytics) == false)
            googleAnalytics.LogEvent(new EventHitBuilder()
                    .SetEventCategory("AdMob")
                    .SetEventAction("Closed")
                    );
                    
        // Loads a fresh ad so the next Show has one ready.
        CreateNewInterstitialAd();

    }
}

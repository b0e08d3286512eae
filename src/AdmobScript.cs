using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobScript : MonoBehaviour
{

    InterstitialAd interstitial;

    public bool showAd;

    // Set when the last request failed; the SDK does not load again on its own.
    bool loadFailed;

    void Start()
    {
        RequestInterstitial();
    }
    void Update()
    {
        // The flag stays set until an ad is loaded, so showing is retried each frame.
        if (showAd)
        {
            showInterstitial();
        }
    }
    public void adsshow()
    {

        if (loadFailed)
        {
            RequestInterstitial();
        }
        showAd = true;

    }
    void RequestInterstitial()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000000";
        interstitial = new InterstitialAd(adUnitId);

        loadFailed = false;
        interstitial.OnAdFailedToLoad += delegate { loadFailed = true; };
        // create empty ad request

        AdRequest request = new AdRequest.Builder().Build ();
        // load the interstitial with the requst
        interstitial.LoadAd(request);
    }

    void showInterstitial()
    {
        Debug.Log("I was here trying to show interstitial");
        if (interstitial.IsLoaded())
        {
            Debug.Log("Interstitial was loaded");
            interstitial.Show();
            // Load the next ad so a later request can be served.
            RequestInterstitial();
            showAd = false;
        }
    }
}

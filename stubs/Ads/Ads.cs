// Stand-ins for the ad SDKs the game's scripts call: Unity Ads, AdMob and Chartboost. No ad network is
// reached: each keeps its own small state (initialized, loaded, cached) and logs what it shows.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

namespace UnityEngine.Advertisements
{
    public enum ShowResult { Failed, Skipped, Finished }

    public class ShowOptions
    {
        public bool pause;
        public Action<ShowResult> resultCallback;
    }

    public static class Advertisement
    {
        static bool initialized;

        public static bool isSupported => true;
        public static bool allowPrecache;

        public static void Initialize(string appId, bool testMode)
        {
            initialized = true;
            Debug.Log("Unity Ads Initialize: " + appId);
        }

        /// <summary>Shows an ad once initialized; the callback hears how it ended.</summary>
        public static void Show(string zoneId, ShowOptions options)
        {
            if (initialized) Debug.Log("Unity Ads Show");
            options?.resultCallback?.Invoke(initialized ? ShowResult.Finished : ShowResult.Failed);
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
        public string Message;
    }

    public class InterstitialAd
    {
        /// <summary>While set, loads fail as with no network.</summary>
        public static bool Offline;

        readonly string adUnitId;
        bool loaded;

        public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

        public InterstitialAd(string adUnitId) => this.adUnitId = adUnitId;

        public void LoadAd(AdRequest request)
        {
            loaded = !Offline;
            Debug.Log("AdMob LoadAd: " + adUnitId);
            if (Offline) OnAdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs { Message = "Network Error" });
        }

        public bool IsLoaded() => loaded;

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Debug.Log("AdMob Show: " + adUnitId);
        }
    }
}

namespace ChartboostSDK
{
    public sealed class CBLocation
    {
        public static readonly CBLocation HomeScreen = new CBLocation("Home Screen");
        readonly string name;

        CBLocation(string name) => this.name = name;

        public override string ToString() => name;
    }

    /// <summary>As with the SDK, it may be called on the engine's main thread only.</summary>
    public static class Chartboost
    {
        static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        static HashSet<CBLocation> Cached => SynchronizationContext.Current is MainThreadContext ? cached
            : throw new InvalidOperationException("Chartboost can only be called from the main thread");

        public static void cacheInterstitial(CBLocation location) => Cached.Add(location);

        public static bool hasInterstitial(CBLocation location) => Cached.Contains(location);

        public static void showInterstitial(CBLocation location)
        {
            if (Cached.Remove(location)) Debug.Log("Chartboost showInterstitial: " + location);
        }
    }
}

/*
 * Waits for a home-screen interstitial to be cached, then shows it once and stops; each tick
 * without one asks the SDK to cache it. InvokeRepeating and a static one-second timer each poll
 * this way independently. Timer ticks arrive on pool threads and are reposted to the context
 * captured in SetTimer, which must run on the main thread.
 */
using UnityEngine;
using System;
using System.Threading;
using ChartboostSDK;

public class TimerHandler : MonoBehaviour
{
	
	public static System.Timers.Timer aTime;

	// Unity's main thread, where the ad SDK is called.
	static SynchronizationContext mainThread;

	public void StartInvokeRepeating()
	{
		// The first poll runs after 0.1 s, then every second.
		InvokeRepeating ("callChartAds", 0.1f, 1.0f);

	}

	public void callChartAds()
	{
		
		print ("Chartboost Invoke Repeating");
		
		if(Chartboost.hasInterstitial(CBLocation.HomeScreen))
		{
			
			Chartboost.showInterstitial(CBLocation.HomeScreen);
			CancelInvoke("callChartAds");

			Destroy(gameObject);
			
		}
		else
		{
			Chartboost.cacheInterstitial(CBLocation.HomeScreen);
		}
	}

	public static void SetTimer()
	{
		
		mainThread = SynchronizationContext.Current;
		if (aTime == null) {
			aTime = new System.Timers.Timer (1000);
		}
		aTime.Elapsed += new System.Timers.ElapsedEventHandler (OnTimedEvent); 
		aTime.AutoReset = true;
		aTime.Enabled = true;
		
	}
	
	/// <summary>
	/// Raised on a thread-pool thread, which hands it on to Unity's main thread.
	/// </summary>
	private static void OnTimedEvent(System.Object source, System.Timers.ElapsedEventArgs e)
	{
		if (SynchronizationContext.Current != mainThread) {
			// On the main thread Current equals mainThread, so the reposted call falls through to
			// the body.
			mainThread.Post(delegate { OnTimedEvent(source, e); }, null);
			return;
		}
		
		print ("Chartboost Time Event");
		
		if(Chartboost.hasInterstitial(CBLocation.HomeScreen))
		{
			
			Chartboost.showInterstitial(CBLocation.HomeScreen);
			aTime.Enabled = false;
			aTime.Elapsed -= new System.Timers.ElapsedEventHandler (OnTimedEvent);
			
		}
		else
		{
			Chartboost.cacheInterstitial(CBLocation.HomeScreen);
		}
	}
}

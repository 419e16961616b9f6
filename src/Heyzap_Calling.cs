/*
 * Starts the Heyzap SDK on startup, fetches an interstitial, registers a display listener, then
 * polls every half second until an interstitial is ready and shows it. Public methods fetch and
 * show plain and rewarded video ads, showing one only when the SDK reports it available. Status
 * text from these paths collects in outputMessage.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Heyzap;
using System;
using System.Security.Cryptography;
using UnityEngine.Advertisements;

public class Heyzap_Calling : MonoBehaviour {

	public bool isAvailable = false;
	public string outputMessage = "";


	void Start(){
		HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID",0);
		HZInterstitialAd.Fetch ();
		CallBackInterstitial ();
		StartCoroutine ("waitForLoadAdHeyzAp");
		  
	}

	public void showInterstitialAds(){
	 HZInterstitialAd.Show ();
	}
	public void FethVideoAd(){
		HZVideoAd.Fetch ();
	}
	public void ShowVideoAds(){
		if(HZVideoAd.IsAvailable()){
			outputMessage = "Video is available";
			HZVideoAd.Show();
		}
		else{
			outputMessage = "Video is not available";
			Debug.Log("Video is not available");
		}
	}
	public void FetchRewardVideoAds(){
		HZIncentivizedAd.Fetch ();
	}


	public void showRewardVideoAds(){
		if(HZIncentivizedAd.IsAvailable()){
			outputMessage = "Reward Video is available";
			HZIncentivizedAd.Show();
		}
		else{
			outputMessage = "Reward Video is not available";
			Debug.Log("Reward Video is not available");
		}
	}




	/// <summary>
	/// Each pass waits 0.5 seconds; if no interstitial is ready it fetches again and starts a fresh
	/// copy of itself, so polling repeats with no limit until one becomes available.
	/// </summary>
	private IEnumerator waitForLoadAdHeyzAp () { 
		yield return new WaitForSeconds (0.5f);

		if (HZInterstitialAd.IsAvailable ()) {
			showInterstitialAds ();
			StopCoroutine ("waitForLoadAdHeyzAp");
			outputMessage = "COreRoutine Stop";
		} else {
			outputMessage = "COreRoutine again start";
			HZInterstitialAd.Fetch ();
			StartCoroutine ("waitForLoadAdHeyzAp");
		}
	}



	void CallBackInterstitial(){
		// The SDK reports events as state strings; only "failed", "fetch_failed" and "available"
		// change any field here.
		HZInterstitialAd.AdDisplayListener listener = delegate(string adState, string adTag) {
			if (adState.Equals("show")) {
			}
			if (adState.Equals("hide")) {
			}
			if (adState.Equals("click")) {
			}
			if (adState.Equals("failed")) {
				outputMessage = "Interstitial available : failed";
			}
			if (adState.Equals("available")) {
				isAvailable = true;
			}
			if (adState.Equals("fetch_failed")) {
				outputMessage = "Interstitial available : fetch_failed";
			}
			if (adState.Equals("audio_starting")) {
			}
			if (adState.Equals("audio_finished")) {
			}
		};
		HZInterstitialAd.SetDisplayListener (listener);
	}

}

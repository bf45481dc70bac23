/*
 * Shows and hides ad banners through one shared instance set in Awake. The top banner and the
 * interstitial are skipped once GameData records that ad removal was bought. With the defaults,
 * the interstitial appears 2 seconds after the call and hides 5 seconds later.
 */
using UnityEngine;
using System.Collections;

public class AdsManager : MonoBehaviour {

	public static AdsManager instance = null;

	public bool inMiniGame;
	public AdMobBanner TopBanner;
	public AdMobBanner BottomBanner;
	public AdMobBanner InterstitialBanner;
	public float interstitialDelay = 2f;
	public float interstitialTime = 5f;

	void Awake(){
		instance = this;
	}

	bool AdsRemoved(){
		return GameData.instance.removeAdsWasPurchased;
	}

	public void ShowBanner(){
		if (!AdsRemoved ())
			TopBanner.ShowBanner ();
	}

	/// <summary>
	/// Hiding ignores the purchase flag, so a banner shown before ad removal was bought can still
	/// be hidden.
	/// </summary>
	public void HideBanner(){
		TopBanner.HideBanner ();
	}

	public void HideBannerBottom(){
		BottomBanner.HideBanner ();
	}

	public void StartInterstitialCoroutine(){
		StartCoroutine (InterstitialCoroutine ());
	}

	IEnumerator InterstitialCoroutine(){
		yield return new WaitForSeconds (interstitialDelay);
		// The flag is read after the delay, so a purchase made during the wait still stops the
		// interstitial.
		if (AdsRemoved ())
			yield break;

		InterstitialBanner.ShowBanner ();
		yield return new WaitForSeconds (interstitialTime);
		InterstitialBanner.HideBanner ();
	}
}

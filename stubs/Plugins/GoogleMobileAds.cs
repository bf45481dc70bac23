// Stand-in for the Google Mobile Ads plug-in (ads): the types around the game's own src/GoogleMobileAds, and a banner that only marks itself shown or hidden.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	/// <summary>A banner's size; the game only names the type.</summary>
	public class AdSize { }

	/// <summary>An ad request; the game only names the type.</summary>
	public class AdRequest { }
}

/// <summary>A banner (top, bottom or interstitial): no ad is fetched, it is only shown or hidden.</summary>
public class AdMobBanner : MonoBehaviour
{
	public bool IsShown { get; private set; }

	public void ShowBanner() { IsShown = true; }

	public void HideBanner() { IsShown = false; }
}

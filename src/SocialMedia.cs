/*
 * Opens links through Application.OpenURL. An empty url falls back to urlStringLang, and RateUsURL
 * opens the app's store page.
 */
using UnityEngine;

public class SocialMedia : MonoBehaviour {

	public string urlStringLang;


	public void GoToURL(string url){
		if (url == string.Empty) {
			Application.OpenURL (urlStringLang);
		}else {
			Application.OpenURL(url);
		}
	}

	public void RateUsURL(){

		GoToURL ("https://play.google.com/store/apps/details?id=com.Ralvario.CthulhuVirtualPet");

	}

}

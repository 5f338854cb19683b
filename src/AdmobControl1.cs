/*
 * Plays an interstitial at the end of a timed splash before the Menu scene. Start requests the
 * interstitial only in the "loading111" scene. Update then adds up elapsed time. Past 7 seconds it
 * shows the ad once it is loaded and disables the "loading-screen" object; checkad makes this
 * happen only once. Past 8 seconds it loads Menu whether or not the ad appeared.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobControl1 : MonoBehaviour {   
	public BannerView bannerView;
	public InterstitialAd interstitial;	
	bool checkad;
	float time;
	// Use this for initialization
	void Start () {
		time = 0;
		checkad = false;
		// interstitial is assigned only here, and Update calls IsLoaded on it once 7 seconds have
		// passed.
		if (Application.loadedLevelName=="loading111"){
			RequestInterstitial();				
		}		
	}
	
	// Update is called once per frame
	void Update () {	

		time = time + Time.deltaTime;
		// The ad gets a window of about one second. If it is loaded at 7.3 s, it shows then; if it
		// is still loading at 8 s, Menu loads without it.
		if (time>7.0f && !checkad){			
			if (interstitial.IsLoaded()){
				interstitial.Show();
				checkad = true;
				// GameObject.Find returns only active objects, so the loading screen must still be
				// active here.
				GameObject.Find("loading-screen").SetActive(false);
			}
		}
		// This runs every frame after 8 s until the scene actually changes.
		if (time>8.0f){
			Application.LoadLevel("Menu");	
		}
	}
	
	public void hideBaner(){
		bannerView.Hide();
	}
	
	public void showBannerFull(){
		if (interstitial.IsLoaded()){
			interstitial.Show();
		}
	}
	
	//-----------AdmobSDK--------------------------------	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		bannerView.LoadAd(createAdRequest());
	}
	
	private void RequestInterstitial()
	{
		string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";
		// Create an interstitial.
		interstitial = new InterstitialAd(adUnitId);
		// Load an interstitial ad.
		interstitial.LoadAd(createAdRequest());
	}
	
	private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
			.AddTestDevice("YOUR_TEST_DEVICE_ID")
			.AddKeyword("game")
			.SetGender(Gender.Male)
        	.SetBirthday(new System.DateTime(1985, 1, 1))
			.TagForChildDirectedTreatment(false)
			.AddExtra("color_bg", "9B30FF")             
			.Build();
    }
	
	private void ShowInterstitial()
	{
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
	}
}

/*
 * Loads Google Mobile Ads units according to the scene that starts this object. Menu, Achievement
 * and ShowR get a top smart banner, gameplay gets an interstitial, and Shop gets neither. Other
 * scripts find this component on the "Admob" object and call hideBaner or showBannerFull.
 * hideBaner works only after RequestBanner has run, because bannerView is assigned only there.
 * Every ad request comes from createAdRequest, so all of them carry the same test devices,
 * keyword, targeting and extra.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class AdmobControl : MonoBehaviour {   
	public BannerView bannerView;
	public InterstitialAd interstitial;	
	bool checkad;
	// Use this for initialization
	void Start () {
		checkad = false;
		// The scene checks are separate ifs, but a scene name can match only one of them, so at
		// most one ad is requested at start.
		if (Application.loadedLevelName=="Menu"){
			RequestBanner();						
		}
		if (Application.loadedLevelName=="Achievement"){
			RequestBanner();							
		}
		if (Application.loadedLevelName=="ShowR") {
			RequestBanner();				
		}
		if (Application.loadedLevelName=="Shop") {
			
		}
		if (Application.loadedLevelName=="gameplay") {
			RequestInterstitial();
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
	}

	public void loadbanner(){		
		RequestBanner();
	}
	
	public void hideBaner(){
		bannerView.Hide();
	}
	
	public void showBannerFull(){
		// Despite its name, this shows the interstitial. If the ad has not finished loading,
		// nothing happens, and nothing shows it later.
		if (interstitial.IsLoaded()){
			interstitial.Show();
		}
	}
	
	//-----------AdmobSDK--------------------------------	
	private void RequestBanner()
	{
		string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
		
		// Each call builds a new BannerView and overwrites the field, so hideBaner only reaches
		// the most recent banner.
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
		// Unlike showBannerFull, this prints a log line when the ad is not ready.
		if (interstitial.IsLoaded()) {
			interstitial.Show();
		}
		else {
			print("Interstitial is not ready yet.");
		}
	}
}

// Stand-in for the AdMob plugin's Android clients and the ad SDK behind them, which are not in
// the repository: there is no network, so LoadAd marks a blank placeholder ad loaded at once, and
// showing or hiding an ad is recorded and logged ("Ad: banner shown") for the host to print.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;

namespace GoogleMobileAds.Android
{
	public class AndroidBannerClient : IGoogleMobileAdsBannerClient
	{
		/// <summary>
		/// Banners on screen now, over all clients (a banner stays up across level loads).
		/// </summary>
		public static int BannersShowing { get; private set; }

		public bool IsShowing { get; private set; }

		IAdListener listener;

		public AndroidBannerClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		// As with the SDK, a banner shows as soon as it has loaded.
		public void LoadAd(AdRequest request)
		{
			Debug.Log("Ad: banner requested");
			listener.FireAdLoaded();
			ShowBannerView();
		}

		public void ShowBannerView()
		{
			if (!IsShowing)
				BannersShowing++;
			IsShowing = true;
			Debug.Log("Ad: banner shown");
		}

		public void HideBannerView()
		{
			if (IsShowing)
				BannersShowing--;
			IsShowing = false;
			Debug.Log("Ad: banner hidden");
		}
	}

	public class AndroidInterstitialClient : IGoogleMobileAdsInterstitialClient
	{
		public static int InterstitialsShown { get; private set; }

		IAdListener listener;
		bool loaded;

		public AndroidInterstitialClient(IAdListener listener)
		{
			this.listener = listener;
		}

		public void CreateInterstitialAd(string adUnitId)
		{
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("Ad: interstitial requested");
			loaded = true;
			listener.FireAdLoaded();
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		// An interstitial shows once; another needs a new LoadAd.
		public void ShowInterstitial()
		{
			if (!loaded)
				return;
			loaded = false;
			InterstitialsShown++;
			Debug.Log("Ad: interstitial shown");
			listener.FireAdOpened();
		}
	}
}

// Stand-in for the AdMob plugin's GoogleMobileAds.Api classes, which are not in the repository:
// the ads the scripts create get their clients from src's GoogleMobileAdsClientFactory, as in
// the plugin; the clients (GoogleMobileAds.Android here) stand in for the ad SDK.
using System;
using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
	}

	public enum Gender
	{
		Male = 1,
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();

		AdSize()
		{
		}
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		AdRequest()
		{
		}

		// Targeting goes nowhere without a network, so the builder only keeps the chain going.
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder SetGender(Gender gender) { return this; }
			public Builder SetBirthday(DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment) { return this; }
			public Builder AddExtra(string key, string value) { return this; }

			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	// The scripts subscribe to no ad events, so the listener callbacks have nothing to raise.
	public class BannerView : IAdListener
	{
		IGoogleMobileAdsBannerClient client;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(this);
			client.CreateBannerView(adUnitId, adSize, position);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public void Show() { client.ShowBannerView(); }
		public void Hide() { client.HideBannerView(); }

		void IAdListener.FireAdLoaded() { }
		void IAdListener.FireAdOpened() { }
	}

	public class InterstitialAd : IAdListener
	{
		IGoogleMobileAdsInterstitialClient client;

		public InterstitialAd(string adUnitId)
		{
			client = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(this);
			client.CreateInterstitialAd(adUnitId);
		}

		public void LoadAd(AdRequest request) { client.LoadAd(request); }
		public bool IsLoaded() { return client.IsLoaded(); }
		public void Show() { client.ShowInterstitial(); }

		void IAdListener.FireAdLoaded() { }
		void IAdListener.FireAdOpened() { }
	}
}

/*
 * Defines the internal contracts between the public ads layer and platform clients. A banner
 * client is created with a unit ID, size and position, then loaded, shown, hidden or destroyed. An
 * interstitial client is created, loaded, can report IsLoaded and can be given a purchase listener
 * with a key. IAdListener carries lifecycle events back.
 */
namespace GoogleMobileAds.Common
{
	internal interface IAdListener
	{
		void FireAdLoaded();
		void FireAdFailedToLoad(string message);
		void FireAdOpened();
		void FireAdClosing();
		void FireAdClosed();
		void FireAdLeftApplication();
	}

	internal interface IGoogleMobileAdsBannerClient
	{
		void CreateBannerView(string adUnitId, GoogleMobileAds.Api.AdSize adSize, GoogleMobileAds.Api.AdPosition position);
		void LoadAd(GoogleMobileAds.Api.AdRequest request);
		void ShowBannerView();
		void HideBannerView();
		void DestroyBannerView();
	}

	internal interface IGoogleMobileAdsInterstitialClient
	{
		void CreateInterstitialAd(string adUnitId);
		void LoadAd(GoogleMobileAds.Api.AdRequest request);
		bool IsLoaded();
		void ShowInterstitial();
		void DestroyInterstitial();
		void SetInAppPurchaseParams(IInAppPurchaseListener listener, string androidPublicKey);
	}

	internal interface IInAppPurchaseListener
	{
		void FireOnInAppPurchaseFinished(GoogleMobileAds.Api.IInAppPurchaseResult result);
		bool FireIsValidPurchase(string sku);
	}
}

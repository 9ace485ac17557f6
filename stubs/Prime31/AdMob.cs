// Stand-in for the AdMob plug-in (Prime31). There is no ad network here: banners only print, and
// a requested interstitial is loaded at once and used up when displayed.
using System;

namespace Prime31 {

	public enum AdMobAndroidAd { smartBanner }

	public enum AdMobAdPlacement { BottomCenter }

	public static class AdMobAndroidManager {
		public static Action receivedAdEvent;
		public static Action<string> failedToReceiveAdEvent;
		public static Action interstitialReceivedAdEvent;
		public static Action<string> interstitialFailedToReceiveAdEvent;
	}

	public static class AdMobAndroid {
		static bool interstitialReady;

		public static void createBanner (string adUnitId, AdMobAndroidAd adType, AdMobAdPlacement placement) {
			Console.WriteLine("AdMob createBanner " + adUnitId + " " + adType + " " + placement);
			if (AdMobAndroidManager.receivedAdEvent != null) AdMobAndroidManager.receivedAdEvent();
		}

		public static void hideBanner (bool shouldHide) { Console.WriteLine("AdMob hideBanner " + shouldHide); }

		public static void destroyBanner () { Console.WriteLine("AdMob destroyBanner"); }

		public static void requestInterstital (string adUnitId) {
			Console.WriteLine("AdMob requestInterstital " + adUnitId);
			interstitialReady = true;
			if (AdMobAndroidManager.interstitialReceivedAdEvent != null) AdMobAndroidManager.interstitialReceivedAdEvent();
		}

		public static bool isInterstitalReady () { return interstitialReady; }

		public static void displayInterstital () {
			Console.WriteLine("AdMob displayInterstital");
			interstitialReady = false;
		}
	}
}

// Stand-in for the AdMob plug-in (Prime31). There is no ad network here: banners only print, and
// a requested interstitial is loaded at once and used up when displayed.
using System;

namespace Prime31 {

	public enum AdMobAndroidAd { smartBanner }

	public enum AdMobAdPlacement { BottomCenter }

	public static class AdMobAndroidManager {
		public static event Action receivedAdEvent;
		public static event Action interstitialReceivedAdEvent;
		// No ad network, so no load ever fails and the two failure events are never raised.
#pragma warning disable 0067
		public static event Action<string> failedToReceiveAdEvent;
		public static event Action<string> interstitialFailedToReceiveAdEvent;
#pragma warning restore 0067

		internal static void AdReceived () { if (receivedAdEvent != null) receivedAdEvent(); }

		internal static void InterstitialReceived () { if (interstitialReceivedAdEvent != null) interstitialReceivedAdEvent(); }
	}

	public static class AdMobAndroid {
		static bool interstitialReady;

		public static void createBanner (string adUnitId, AdMobAndroidAd adType, AdMobAdPlacement placement) {
			Console.WriteLine("AdMob createBanner " + adUnitId + " " + adType + " " + placement);
			AdMobAndroidManager.AdReceived();
		}

		public static void hideBanner (bool shouldHide) { Console.WriteLine("AdMob hideBanner " + shouldHide); }

		public static void destroyBanner () { Console.WriteLine("AdMob destroyBanner"); }

		public static void requestInterstital (string adUnitId) {
			Console.WriteLine("AdMob requestInterstital " + adUnitId);
			interstitialReady = true;
			AdMobAndroidManager.InterstitialReceived();
		}

		public static bool isInterstitalReady () { return interstitialReady; }

		public static void displayInterstital () {
			Console.WriteLine("AdMob displayInterstital");
			interstitialReady = false;
		}
	}
}

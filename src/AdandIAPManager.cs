/*
 * Keeps a single ad manager alive across scene loads and drives AdMob banner and interstitial ads
 * through the Prime31 Android plugin. The gameplay HUD's OnEnable calls RequestAd to load an
 * interstitial, and the game-over screen's OnEnable calls DisplayAd to show it once it is ready.
 * ShowInterstitialAd is a counted path that requests an ad on one call and shows it on the next.
 */
using UnityEngine;
using Prime31;

public class AdandIAPManager : MonoBehaviour {

	public static AdandIAPManager manager;
	public bool isTab;
	
	bool bannerAdState;
	bool interstitialLoaded;
	int interstitialFrequency;

	
	/// <summary>
	/// Kept in PlayerPrefs and saved on every set, so the count survives app restarts.
	/// </summary>
	public int interstitialCounter
	{
		get {return PlayerPrefs.GetInt("interstitialCounter");}
		set {PlayerPrefs.SetInt("interstitialCounter" , value);
			PlayerPrefs.Save();}
	}
	
	void Start () {
		// Reloading the scene makes another copy of this object; that copy sees manager already
		// set and destroys itself.
		if(manager == null)
		{
			manager = this;
			DontDestroyOnLoad(gameObject);
			
			interstitialFrequency = 3;
			interstitialLoaded = false;
			bannerAdState = false;
			SetupPlayerData();
		}
		else
		{
			Destroy(gameObject);
		}
		
	}
	
	void SetupPlayerData () {
		// Runs once per app launch, so the AdsEnabled value read by RequestAd and
		// ShowInterstitialAd starts each session at 1.
		PlayerPrefs.SetInt("AdsEnabled" , 1);
		PlayerPrefs.SetInt("DisplayAds" , 0);
		PlayerPrefs.Save();
	}
	
	#region Banner
	
	public void CreateBannerAd () {
		// Called on every round from the main menu, so the pair is removed before it is added and
		// stays subscribed once.
		AdMobAndroidManager.failedToReceiveAdEvent -= failedToReceiveAdEvent;
		AdMobAndroidManager.failedToReceiveAdEvent += failedToReceiveAdEvent;
		
		AdMobAndroidManager.receivedAdEvent -= receivedAdEvent;
		AdMobAndroidManager.receivedAdEvent += receivedAdEvent;
		
		AdMobAndroid.createBanner( GameConstants.ADMOB_BANNER_ID, AdMobAndroidAd.smartBanner, AdMobAdPlacement.BottomCenter );
	}
	
	void failedToReceiveAdEvent( string error )
	{
	Debug.Log( "failedToReceiveAdEvent" );
	}

	
	void receivedAdEvent()
	{
	Debug.Log( "receivedAdEvent" );
	}
	
	public void ToggleBannerAd(bool state) {
		bannerAdState = state;
		// hideBanner takes the inverse, so passing true shows the banner.
		AdMobAndroid.hideBanner(!state);
	}
	
	public void DestroyBanner () {
		AdMobAndroid.destroyBanner();
	}
	
	#endregion
	
	#region Interstitial
	
	void onInterstitialLoadedEvent()
	{
		// Each request adds one handler pair and each load or fail event removes one, which keeps
		// handlers from piling up.
		AdMobAndroidManager.interstitialReceivedAdEvent -= onInterstitialLoadedEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent -= onInterstitialFailedEvent;
		NGUIDebug.Log("onInterstitialLoadedEvent");
		interstitialLoaded = true;
	}
	
	void onInterstitialFailedEvent(string error)
	{
		AdMobAndroidManager.interstitialReceivedAdEvent -= onInterstitialLoadedEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent -= onInterstitialFailedEvent;
		NGUIDebug.Log("onInterstitialFailedEvent");
		interstitialLoaded = false;	
	}
	
	public void RequestInterstitialAd()
	{
		AdMobAndroidManager.interstitialReceivedAdEvent += onInterstitialLoadedEvent;
		AdMobAndroidManager.interstitialFailedToReceiveAdEvent += onInterstitialFailedEvent;
		AdMobAndroid.requestInterstital( GameConstants.ADMOB_INTERSETITIAL_ID);
	}
	
	
	public void ShowInterstitialAd () {
		if(PlayerPrefs.GetInt("AdsEnabled") == 1) {
			interstitialCounter++;
			Debug.Log("interstitial counter increased to" + interstitialCounter + " " + interstitialLoaded + interstitialFrequency);
			// With frequency 3, a counter of 1 does nothing, 2 requests an ad, and 3 resets the
			// counter to 0 and shows the ad if it is ready.
			if(interstitialCounter == interstitialFrequency - 1) {
				NGUIDebug.Log("RequestInterstitialAd");
				RequestInterstitialAd();
			} else if( interstitialCounter >= interstitialFrequency ) {
				interstitialCounter = 0;
				NGUIDebug.Log("isInterstitalReady" + AdMobAndroid.isInterstitalReady());
				if(AdMobAndroid.isInterstitalReady()) {
					NGUIDebug.Log("showInterstitialAd IPAD");
					AdMobAndroid.displayInterstital();
					interstitialLoaded = false;
				}
			}
		}
	}
	
	public void RequestAd() {
		if(PlayerPrefs.GetInt("AdsEnabled") == 1) {
			RequestInterstitialAd();
			NGUIDebug.Log("Ad request issued...");
		}
	}
	
	public void DisplayAd() {
		// Skips the counter and AdsEnabled checks and shows any loaded ad.
		if(AdMobAndroid.isInterstitalReady()) {
			NGUIDebug.Log("Ad Shown...");
			AdMobAndroid.displayInterstital();
			interstitialLoaded = false;
		} else {
			NGUIDebug.Log("Ad not ready...");
		}
	}
	
	#endregion
}

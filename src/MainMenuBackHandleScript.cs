/*
 * Handles the back key on the main menu, alternating between quitting and showing a rate dialog,
 * and removes the banner whenever the menu appears.
 */
using UnityEngine;
using System.Collections;

public class MainMenuBackHandleScript : MonoBehaviour {
	
	private bool backEnabled;
	public GameObject RateDialogBox;
	public ClickManagerScript clickManager;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnEnable()
	{
		// Back is ignored for one second after the menu appears, and OnDisable clears the flag
		// again, so a key held over from another screen does not quit at once.
		StartCoroutine("WaitAndEnableBack");
		AdandIAPManager.manager.ToggleBannerAd(false);
		AdandIAPManager.manager.DestroyBanner();
	}
	
	void OnDisable()
	{
		backEnabled = false;
	}
	
	IEnumerator WaitAndEnableBack() {
     yield return new WaitForSeconds(1);
     backEnabled = true;
    }
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.GetKey ("escape"))
		{	
			// rateapp counts the back presses that acted. At 2, 4, 6 and so on, the dialog shows
			// instead of quitting until the player opens the rate link. For example, the first
			// press sees 0, quits, and stores 1.
			if(PlayerPrefs.GetInt("rateapp") % 2 == 0 && PlayerPrefs.GetInt("rateapp") != 0 && !PlayerPrefs.GetString("ratequit").Equals("yes") && backEnabled)
			{
				backEnabled = false;
				PlayerPrefs.SetInt("rateapp",PlayerPrefs.GetInt("rateapp")+1);
				RateDialogBox.SetActiveRecursively(true);
			}
			else if(backEnabled)
			{
				PlayerPrefs.SetInt("rateapp",PlayerPrefs.GetInt("rateapp")+1);
				backEnabled = false;
				clickManager.mNerdFlurry.EndSession();
				Application.Quit();
			}
			else if(PlayerPrefs.GetString("ratequit").Equals("yes") && PlayerPrefs.GetInt("onetimecall") != 1)
			{
				PlayerPrefs.SetInt("onetimecall",1);
				clickManager.mNerdFlurry.EndSession();
				Application.Quit();
			}
  		}
	}
	
	void OnApplicationQuit()
	{
	}
	
	void RateLaterButton()
	{
		clickManager.mNerdFlurry.EndSession();
		Application.Quit();
	}
	
	void ShowRateLink()
	{
		Application.OpenURL(GameConstants.RATE_US);
		PlayerPrefs.SetString("ratequit","yes");
		RateDialogBox.SetActiveRecursively(false);
	}
}

/*
 * Hides both power-up bars at start, asks the ad manager to load an interstitial each time the
 * gameplay HUD is enabled, and pauses when the escape key is pressed.
 */
using UnityEngine;

public class GamePlayBackHandleScript : MonoBehaviour {
	
	public ClickManagerScript clickManager;
	public float pauseTimeValue;
	
	void Awake()
	{
	}
	
	// Use this for initialization
	void Start () 
	{ 	
		clickManager.invisibleProgressPowerImage();
		clickManager.invisibleSecondProgressPowerImage();
	}
	
	void OnEnable()
	{
		if(AdandIAPManager.manager)
		{
			AdandIAPManager.manager.RequestAd();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		
		if (Input.GetKey ("escape"))
		{
			if(Time.deltaTime != 0f)
			{
				pauseTimeValue = Time.realtimeSinceStartup;
				clickManager.PauseClickBtn();
			}
		}
		
	}
}

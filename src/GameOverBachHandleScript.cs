using UnityEngine;

public class GameOverBachHandleScript : MonoBehaviour {
	
	void Awake () {
	
	}
	
	void OnEnable()
	{
		// Shows an interstitial each time the game-over screen opens, if one has loaded.
		if(AdandIAPManager.manager)
		{
			AdandIAPManager.manager.DisplayAd();
		}
	}
	
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
}

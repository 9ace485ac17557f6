/*
 * Sets the pause screen's sound button sprite once from the saved "sound" setting; any value other
 * than "off" shows the sound-on sprite.
 */
using UnityEngine;

public class GamePauseBackHandleScript : MonoBehaviour {
	
	public GamePlayBackHandleScript gamePlay;
	public GameObject SoundBtn;
	private UISlicedSprite bg ;
	
	//one time
	void Start () {
	
		bg = SoundBtn.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			bg.spriteName = "mute_button";
		}
		else
		{
			bg.spriteName = "sound_button";
		}
	}
	
	void OnEnable()
	{
	}
	
	
	void OnDisable()
	{
	}
	// Update is called once per frame
	void Update () {
	}
}

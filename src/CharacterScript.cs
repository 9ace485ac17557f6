/*
 * Shows one of three characters, each paired with a name object, and records the player's pick
 * through ScoreManager. OnEnable reads the stored character number (0 main, 1 chiness, 2 girl) and
 * activates that pair. The Select methods only switch which pair is visible. SelectButton then
 * reads which character object is active, saves its number, and marks its sprite selected and the
 * others unselected.
 */
using UnityEngine;

public class CharacterScript : MonoBehaviour {
	
	public ScoreManager scoreManagerScript;
	public UISprite mainUnselected;
	public UISprite chinessUnselected;
	public UISprite girlUnselected;
	public GameObject mainCharacter;
	public GameObject chinessCharacter;
	public GameObject girlCharacter;
	public GameObject mainCharacterName;
	public GameObject chinessCharacterName;
	public GameObject girlCharacterName;
	
	void Awake () {
	}
	
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnable()
	{
		// A number other than 0, 1 or 2 matches no branch, so every object keeps the state the
		// scene gave it.
		if(scoreManagerScript.GetCharacterNumber() == 0)
		{
			mainCharacter.SetActiveRecursively(true);
			mainCharacterName.SetActiveRecursively(true);
			chinessCharacter.SetActiveRecursively(false);
			chinessCharacterName.SetActiveRecursively(false);
			girlCharacter.SetActiveRecursively(false);
			girlCharacterName.SetActiveRecursively(false);
			// Only the chosen sprite is set to selected here; the other two keep their current
			// sprite names.
			mainUnselected.spriteName = "selected_bnt";
		}
		else if(scoreManagerScript.GetCharacterNumber() == 1)
		{
			mainCharacter.SetActiveRecursively(false);
			mainCharacterName.SetActiveRecursively(false);
			chinessCharacter.SetActiveRecursively(true);
			chinessCharacterName.SetActiveRecursively(true);
			girlCharacter.SetActiveRecursively(false);
			girlCharacterName.SetActiveRecursively(false);
			chinessUnselected.spriteName = "selected_bnt";
		}
		else if(scoreManagerScript.GetCharacterNumber() == 2)
		{
			mainCharacter.SetActiveRecursively(false);
			mainCharacterName.SetActiveRecursively(false);
			chinessCharacter.SetActiveRecursively(false);
			chinessCharacterName.SetActiveRecursively(false);
			girlCharacter.SetActiveRecursively(true);
			girlCharacterName.SetActiveRecursively(true);
			girlUnselected.spriteName = "selected_bnt";
		}
	}
	
	//Funtion are for Selection character
	
	public void SelectMainCharacter()
	{
		// These three methods only change visibility; nothing is stored until SelectButton reads
		// which object is active.
		chinessCharacter.SetActiveRecursively(false);
		chinessCharacterName.SetActiveRecursively(false);
		girlCharacter.SetActiveRecursively(false);
		girlCharacterName.SetActiveRecursively(false);
		mainCharacter.SetActiveRecursively(true);
		mainCharacterName.SetActiveRecursively(true);
	}
	
	public void SelectChinessCharacter()
	{
		chinessCharacter.SetActiveRecursively(true);
		chinessCharacterName.SetActiveRecursively(true);
		girlCharacter.SetActiveRecursively(false);
		girlCharacterName.SetActiveRecursively(false);
		mainCharacter.SetActiveRecursively(false);
		mainCharacterName.SetActiveRecursively(false);
	}
	
	public void SelectGirlCharacter()
	{
		chinessCharacter.SetActiveRecursively(false);
		chinessCharacterName.SetActiveRecursively(false);
		girlCharacter.SetActiveRecursively(true);
		girlCharacterName.SetActiveRecursively(true);
		mainCharacter.SetActiveRecursively(false);
		mainCharacterName.SetActiveRecursively(false);
	}
	
	//Button for character selection
	public void SelectButton()
	{
		// The checks run main, girl, chiness, so if more than one object is active the first in
		// that order wins, and if none is active nothing is saved. Girl saves 2 and chiness saves
		// 1, matching the numbers OnEnable reads.
		if(mainCharacter.active)
		{
			scoreManagerScript.SetCharacter(0);
			mainUnselected.spriteName = "selected_bnt";
			girlUnselected.spriteName = "unselected_bnt";
			chinessUnselected.spriteName = "unselected_bnt";
		}
		else if(girlCharacter.active)
		{
			scoreManagerScript.SetCharacter(2);
			mainUnselected.spriteName = "unselected_bnt";
			girlUnselected.spriteName = "selected_bnt";
			chinessUnselected.spriteName = "unselected_bnt";
		}
		else if(chinessCharacter.active)
		{
			scoreManagerScript.SetCharacter(1);
			mainUnselected.spriteName = "unselected_bnt";
			girlUnselected.spriteName = "unselected_bnt";
			chinessUnselected.spriteName = "selected_bnt";
		}
	}
}

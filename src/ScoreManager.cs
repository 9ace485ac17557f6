using UnityEngine;

/// <summary>
/// Keeps the stored coin total, the chosen character (0 main, 1 chiness, 2 girl) and the current
/// mission index (0 to 10) in PlayerPrefs.
/// </summary>
public class ScoreManager : MonoBehaviour {

	public void SaveCoins(int coins)
	{
		PlayerPrefs.SetInt("Coins", PlayerPrefs.GetInt("Coins") + coins);
	}
	
	public void SetCharacter(int character)
	{
		PlayerPrefs.SetInt("Character", character);
	}
	
	public int GetCharacterNumber()
	{
		return PlayerPrefs.GetInt("Character");
	}
	
	public int GetMissionNumber()
	{
		return PlayerPrefs.GetInt("Mission");
	}
}

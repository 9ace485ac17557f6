using UnityEngine;

/// <summary>
/// Holds the game's flow state and the seconds of the current run.
/// </summary>
public class MainScript : MonoBehaviour {

	public GameState gameState = GameState.GameReady;
	
	// Counts only while the game is running, so pauses and menus are left out.
	public float timeCounter;
	
	void Update () {
		if(gameState == GameState.GameRunning)
		{
			timeCounter += Time.deltaTime;
		}
	}
}

/*
 * Lists the phases a game session can be in: ready, running, paused or over.
 */
using UnityEngine;

public enum GameState {
	GameReady,
	GameRunning,
	GamePaused,
	GameOver
};

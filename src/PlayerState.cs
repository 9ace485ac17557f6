/*
 * Lists the player's ordinary state and five power-up states.
 */
using UnityEngine;

public enum PlayerState {
	Ordinary,
	Magnetron,
	Invincible,
	Sprinter,
	CoinDoubler,
	DoubleScorer
}

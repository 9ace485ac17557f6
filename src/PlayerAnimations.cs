/*
 * Names the player's animation choices, plus a None value.
 */
using UnityEngine;

public enum PlayerAnimations {
	Run,
	Roll,
	Jump,
	DeadOne,
	DeadTwo,
	LeftStep,
	RightStep,
	None
};

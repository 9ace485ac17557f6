/*
 * Names the four swipe directions, plus NO_SWIPE as the value for no swipe.
 */
using UnityEngine;

public enum SwipeDirection {
		
	RIGHT,
	LEFT,
	UP,
	DOWN,
	NO_SWIPE
};

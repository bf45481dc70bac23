/*
 * Declares a touch direction enum and the three game phases.
 */
using UnityEngine;

public enum TouchDirection
{
	none,
	left,
	right
}

public enum GameStates
{
	PREGAME,
	INGAME,
	GAMEOVER
}

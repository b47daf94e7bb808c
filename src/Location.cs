/*
 * Identifies where in the game an ad request comes from.
 */
using UnityEngine;

public enum Location
{
	MainMenu,
	Garage,
	Loading,
	Pause,
	MissionEnd,
	Quit,
	MoreGames
}

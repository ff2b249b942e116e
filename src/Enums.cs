/*
 * Shared enumerations for power types, animation and sound-effect kinds, sound-button states and
 * four directions. Every enum numbers its members one apart from zero, so a member's integer
 * equals its place in the list.
 */
using UnityEngine;

public enum PowerType{
	NONE = 0,
	POWH = 1,
	POWV = 2,
	POWT = 3,
	POW5 = 4,
	POW6 = 5
}

public enum animType{
	GLOBALDESTROY = 0,
	NOMOREMOVES = GLOBALDESTROY + 1,
	ARROWH = NOMOREMOVES + 1,
	ARROWV = ARROWH + 1,
	ARROWVH = ARROWV + 1,
	ARROWTX = ARROWVH + 1,
	STAR = ARROWTX + 1,
	RAINBOW = STAR + 1,
	BOMB = RAINBOW + 1,
	ROCKHIT = BOMB + 1,
	LOCKHIT = ROCKHIT + 1,
	ICEHIT = LOCKHIT + 1,
	SHADEHIT = ICEHIT + 1,
	CONVERTSPEC = SHADEHIT + 1,
	TREASURECOLLECTED = CONVERTSPEC + 1
}

public enum soundButtonType{
	FX_ON = 0,
	FX_OFF = FX_ON + 1,
	MUSIC_ON = FX_OFF + 1,
	MUSIC_OFF = MUSIC_ON + 1
}

public enum PlayFx{
	MATCHFX = 0,
	SPECIALMATCH = MATCHFX + 1,
	SWITCHFX = SPECIALMATCH + 1,
	DROPFX = SWITCHFX + 1,
	BADMOVEFX = DROPFX + 1,
	ARROWFX = BADMOVEFX + 1,
	STAR = ARROWFX + 1,
	RAINBOW = STAR + 1,
	GAMEOVER = RAINBOW + 1,
	ROCKP = GAMEOVER + 1,
	LOCKP = ROCKP + 1,
	ICEP = LOCKP + 1,
	SHADEDP = ICEP + 1,
	CONVERTSPEC = SHADEDP + 1,
	TREASURECOLLECTED = CONVERTSPEC + 1,
	GAMEWIN = TREASURECOLLECTED + 1,
	CLICK = GAMEWIN + 1
}

/// <summary>
/// Gravity and Check have the same names and values but are separate types, so going from one to
/// the other needs an explicit cast.
/// </summary>
public enum Gravity{
	UP = 0,
	DOWN = UP + 1,
	LEFT = DOWN + 1,
	RIGHT = LEFT + 1
}

public enum Check{
	UP = 0,
	DOWN = UP + 1,
	LEFT = DOWN + 1,
	RIGHT = LEFT + 1
}

/*
 * Enums for game state, dialog results and which page is shown.
 */
using UnityEngine;


public enum GameState{
	/// <summary>
	/// Numbering starts at 1, so a default zero value matches no member.
	/// </summary>
	MENU				= 1, 
	GAME_PLAY			= 2, 
	LEVEL_COMPLETE		= 3, 
	LEVEL_FAIL			= 4, 
	SETTINGS			= 5, 
	STORE_PAGE			= 6, 
	LEVEL_SELECTION		= 7,
	OTHERS				= 8
}

public enum MNDialogResult {YES, NO, RATED, REMIND, DECLINED, CLOSED}

public enum PageState {MAIN_MENU, SETTING, HELP, STORE, LEVEL_SELECTION, CROC_SELECTION, INGAME_PAGE, PAUSE_PAGE}

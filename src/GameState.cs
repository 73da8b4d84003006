/*
 * Holds one shared game state as a static value, starting at none.
 */
using UnityEngine;

public class GameState {	
	public static _currentState m_currentState = _currentState.none;
	
	public enum _currentState{
		none,
		Setup,
		Normal,
		Pause,
		Dead,
		GameStart,
		SelectCar,
		GameRestart
	}	
}

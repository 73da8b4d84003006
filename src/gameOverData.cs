/*
 * Gives other code static access to the last-woken instance, so that it can show or hide the
 * game-over page.
 */
using UnityEngine;

public class gameOverData : MonoBehaviour {
	static gameOverData instance;
	public GameObject gameOverPage;

	void Awake () {
		instance = this;
	}

	public static gameOverData getInstance () {
		return instance;
	}

	public void closedGameOverSecond () {
		gameOverPage.SetActive (false);
	}
}

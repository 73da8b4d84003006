using UnityEngine;

public class Gameinfo : MonoBehaviour {
	public static Gameinfo m_gameinfo;
	// One slot per achievement id, 0 = not earned.
	public int[] achievement_IsSucces = new int[21];

	void Awake () {
		m_gameinfo = this;
	}

	// 0 = sound on.
	public int Load_SwitchSound () {
		return PlayerPrefs.GetInt ("SwitchSound");
	}

	public void SaveMoney (int n) {
		PlayerPrefs.SetInt ("Money", LoadMoney () + n);
	}

	public int LoadMoney () {
		return PlayerPrefs.GetInt ("Money");
	}
}

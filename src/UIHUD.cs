/*
 * Counts the run's coins and revives in memory, starting from zero with each new UIHUD, and writes
 * each new count to its HUD label.
 */
using UnityEngine;

public class UIHUD : MonoBehaviour {
	public static UIHUD _UIHUD;
	public UILabel _LabelCoins;
	public UILabel _LabelRevive;
	public GameObject _Magnet;
	int coins;
	int reviveNum;

	void Awake () {
		_UIHUD = this;
	}

	public void refreshCoins (int n) {
		coins += n;
		_LabelCoins.text = "" + coins;
	}

	public void showMagnet () {
		_Magnet.SetActive (true);
	}

	public void refreshReviveNum () {
		reviveNum++;
		_LabelRevive.text = "" + reviveNum;
	}
}

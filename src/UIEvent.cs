using UnityEngine;

public class UIEvent : MonoBehaviour {
	public static UIEvent m_UIevent;
	public Transform _TargetCar;
	// [2] garage, [3] HUD, [7] buy coins, [8] buy all cars, [9] buy all props, [10] resurrection,
	// [11] first gift.
	public GameObject[] UI_arr;

	void Awake () {
		m_UIevent = this;
	}

	void Start () {
		GameState.m_currentState = GameState._currentState.SelectCar;
		refreshGoldLabel ();
		turnToCurSelectCar ();
	}

	public void refreshGoldLabel () {
		UI_arr[2].transform.Find ("Sprite_Gold/Label_GoldNum").GetComponent<UILabel> ().text = "" + Gameinfo.m_gameinfo.LoadMoney ();
	}

	// Owns the car and makes it the current one.
	public void useDollars (int car) {
		PlayerPrefs.SetInt ("Car" + car, 1);
		PlayerPrefs.SetInt ("CurSelectCar", car);
	}

	public void turnToCurSelectCar () {
		UI_arr[2].transform.Find ("CarIcon").GetComponent<UISprite> ().spriteName = "car" + (PlayerPrefs.GetInt ("CurSelectCar") + 1) + "_icon";
	}

	public void button_PayAllProps () {
		JoyEvent.isadd = true;
		JoyEvent.UseSheild = true;
	}

	// Leaves the menus for the running game.
	public void UI_change () {
		UI_arr[2].SetActive (false);
		UI_arr[3].SetActive (true);
		GameState.m_currentState = GameState._currentState.GameStart;
	}
}

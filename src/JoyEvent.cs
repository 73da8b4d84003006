/*
 * Holds the power-up state in static flags, pays out coins, and times the magnet, shield and fog
 * light. Each timer method advances its own clock by one frame's deltaTime only when called with
 * on true, and clears its flag once s seconds are reached. It also spawns the magnet and coin rows
 * and keeps them so that DestroyAnything can remove them.
 */
using UnityEngine;
using System.Collections.Generic;

public class JoyEvent : MonoBehaviour {
	public static JoyEvent m_joyevent;
	// The magnet, the shield and the fog light.
	public static bool isadd;
	public static bool UseSheild;
	public static bool UseFogLight;
	public GameObject goldPrefab;
	public GameObject magnetPrefab;
	public int goldNum = 10;
	public float goldSpace = 10;
	float magnetTime;
	float sheildTime;
	float fogTime;
	List<GameObject> things = new List<GameObject> ();

	void Awake () {
		m_joyevent = this;
	}

	public void Recordgold () {
		Gameinfo.m_gameinfo.SaveMoney (1);
		UIHUD._UIHUD.refreshCoins (1);
	}

	public void GetMagnet (int s, bool on) {
		if (on && TimeUp (ref magnetTime, s)) {
			isadd = false;
			UIHUD._UIHUD._Magnet.SetActive (false);
		}
	}

	public void SheildEvent (int s, bool on) {
		if (on && TimeUp (ref sheildTime, s)) {
			UseSheild = false;
		}
	}

	public void FogLightEvent (int s, bool on) {
		if (on && TimeUp (ref fogTime, s)) {
			UseFogLight = false;
		}
	}

	// Counts play time; true, and back to zero, once s seconds have passed.
	bool TimeUp (ref float t, int s) {
		// With s = 5, this takes about 250 calls of 0.02 s each.
		t += Time.deltaTime;
		if (t < s) {
			return false;
		}
		t = 0;
		return true;
	}

	// Lays a magnet and a row of coins on the segment laid last.
	public void InstantiateGoldAndManget (int times) {
		// times 1 gives z = 0, and times 3 gives z = 5000: the magnet lands at 5050 and, with 10
		// coins spaced 10 apart, the coins run from 5100 to 5190.
		float z = 2500 * (times - 1);
		things.Add ((GameObject)Instantiate (magnetPrefab, new Vector3 (0, 0.7f, z + 50), Quaternion.identity));
		for (int i = 0; i < goldNum; i++) {
			things.Add ((GameObject)Instantiate (goldPrefab, new Vector3 (0, 0.7f, z + 100 + goldSpace * i), Quaternion.identity));
		}
	}

	public void DestroyAnything () {
		// Removes only the objects this class spawned.
		foreach (GameObject thing in things) {
			Destroy (thing);
		}
		things.Clear ();
	}

	public void Reset () {
		isadd = false;
		UseSheild = false;
		UseFogLight = false;
		magnetTime = sheildTime = fogTime = 0;
		UIHUD._UIHUD._Magnet.SetActive (false);
	}
}

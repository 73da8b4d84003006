/*
 * Grants one of five known achievements by id. Unknown ids, and ids already marked in Gameinfo's
 * array, do nothing; otherwise it marks the id, adds the gold to the saved money and shows the
 * popup.
 */
using UnityEngine;

public class SwitchAchevement {

	// Awards an achievement once: saves its gold and shows the popup.
	public static void achevement (int id) {
		string title, info, gold;
		switch (id) {
		case 7: title = "Phoenix"; info = "Revive once"; gold = "500"; break;
		case 8: title = "Magnetic"; info = "Pick up a magnet"; gold = "200"; break;
		case 12: title = "Crash Test"; info = "Hit an obstacle"; gold = "100"; break;
		case 19: title = "Speed Freak"; info = "Drive through a speed-up area"; gold = "300"; break;
		case 20: title = "Easy Rider"; info = "Drive through a slow-down area"; gold = "300"; break;
		default: return;
		}
		// The mark lives only in the in-memory array, so a new Gameinfo starts with none earned.
		if (Gameinfo.m_gameinfo.achievement_IsSucces[id] != 0) {
			return;
		}
		Gameinfo.m_gameinfo.achievement_IsSucces[id] = 1;
		Gameinfo.m_gameinfo.SaveMoney (int.Parse (gold));
		UIAchievement._UIAchievement.showAchievement (title, info, gold);
	}
}

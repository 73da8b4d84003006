/*
 * Gives static access to four AudioSources that are assigned from outside. Each method plays or
 * stops one of them; only the two area sounds have stop methods.
 */
using UnityEngine;

public class soundControl : MonoBehaviour {
	public static soundControl m_soundCountrol;
	public AudioSource getCoin;
	public AudioSource magnetProps;
	public AudioSource speedUpArea;
	public AudioSource slowDownArea;

	void Awake () {
		m_soundCountrol = this;
	}

	public static soundControl getInstance () {
		return m_soundCountrol;
	}

	public void playGetCoinSound () {
		getCoin.Play ();
	}

	public void playMagnetProps () {
		magnetProps.Play ();
	}

	public void playSpeedUpArea () {
		speedUpArea.Play ();
	}

	public void playSlowDownArea () {
		slowDownArea.Play ();
	}

	public void closedSpeedUpArea () {
		speedUpArea.Stop ();
	}

	public void closedSlowDownArea () {
		slowDownArea.Stop ();
	}
}

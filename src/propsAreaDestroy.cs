/*
 * Destroys this props area once the player's car, read from UIEvent on each physics step in
 * GameStart, has passed it on z. Touching a Player-tagged collider reports achievement 12.
 */
using UnityEngine;

public class propsAreaDestroy : MonoBehaviour {
	
	public Transform player;
	public float m_distance;
	void Start () {
		
	}
	
	void FixedUpdate () {
		
		if (GameState.m_currentState == GameState._currentState.GameStart) {
			player = UIEvent.m_UIevent._TargetCar;
			// An area at z 100 with m_distance 20 is removed when the car reaches z 130.
			if (player.transform.position.z - transform.position.z - 10 >= m_distance) {
				produceAICar.getInstance().specailLocation = 0;
			
				Destroy (this.gameObject);
			}
		}
		
	}

	void OnCollisionEnter (Collision other)
	{	
		if (other.collider.tag ==  "Player") {	
			SwitchAchevement.achevement(12);
		}
	}
}

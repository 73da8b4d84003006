/*
 * Moves the player car once per physics step while the state is GameStart: sideways from the
 * Horizontal axis and forward at speed, doubled or halved by the flags the two setters change.
 */
using UnityEngine;

public class CarControl : MonoBehaviour {
	public float speed = 20;
	public float sideSpeed = 5;
	public bool isLeft;
	public bool isRight;
	bool isSuperAcceleration;
	bool isSuperDeceleration;

	void FixedUpdate () {
		float h = Input.GetAxis ("Horizontal");
		isLeft = h < 0;
		isRight = h > 0;
		if (GameState.m_currentState == GameState._currentState.GameStart) {
			float v = speed;
			if (isSuperAcceleration) {
				v *= 2;
			}
			if (isSuperDeceleration) {
				v /= 2;
			}
			// With speed 20, h = 1 and deltaTime 0.02, each step moves the car by (0.1, 0, 0.4);
			// with both flags set, the speed comes back to 20.
			transform.position += new Vector3 (h * sideSpeed, 0, v) * Time.deltaTime;
		}
	}

	public void setIsSuperAcceleration (bool b) {
		isSuperAcceleration = b;
	}

	public void setIsSuperDeceleration (bool b) {
		isSuperDeceleration = b;
	}
}

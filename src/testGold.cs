/*
 * Animates a gold pickup that spins while it is being rendered. While isMove is set during
 * GameStart, it glides toward a point 7 units ahead of the player's car, shifted one unit toward
 * the side the car is steering. Once it drops within 3 units, it destroys itself and records the
 * gold with JoyEvent. It also destroys itself when the game is in none of the start, restart or
 * dead states, and 10 seconds after going off-screen.
 */
using UnityEngine;

public class testGold : MonoBehaviour {
	Transform pos;
	public AnimationCurve ac;
	
	public GameObject  player;
	public bool isMove ;
	float velocityx =0 ;
	float velocityz = 0;
	
	int speed=10;
	float snapTimex = 0.2f;
	float snapTimez = 1;
	void Start () {
		player = UIEvent.m_UIevent._TargetCar.gameObject;
		
		
		pos = this.transform;
		

	}
	

	void FixedUpdate(){
		if (GameState.m_currentState == GameState._currentState.GameStart) {
			Transform carTransform = UIEvent.m_UIevent._TargetCar;
			if (isMove) {
				if (carTransform.GetComponent<CarControl> ().isLeft) {
	
					// SmoothDamp carries velocityz and velocityx across steps. z settles over
					// about 1 second and x over about 0.2, so the coin follows sideways moves
					// faster than forward ones.
					float z = Mathf.SmoothDamp (this.gameObject.transform.position.z, carTransform.position.z + 7, ref
					velocityz, snapTimez);
					float x = Mathf.SmoothDamp (this.gameObject.transform.position.x, carTransform.position.x - 1, ref
					velocityx, snapTimex);
					this.gameObject.transform.position = new Vector3 (x, 0.7f, z);
				} else if (carTransform.GetComponent<CarControl> ().isRight) {
					float z = Mathf.SmoothDamp (this.gameObject.transform.position.z, carTransform.position.z + 7, ref
					velocityz, snapTimez);
					float x = Mathf.SmoothDamp (this.gameObject.transform.position.x, carTransform.position.x + 1, ref
					velocityx, snapTimex);
					this.gameObject.transform.position = new Vector3 (x, 0.7f, z);
	
				} else {
					float z = Mathf.SmoothDamp (this.gameObject.transform.position.z, carTransform.position.z + 7, ref
					velocityz, snapTimez);
					float x = Mathf.SmoothDamp (this.gameObject.transform.position.x, carTransform.position.x, ref
					velocityx, snapTimex);
					this.gameObject.transform.position = new Vector3 (x, 0.7f, z);
				}
				
				if (this.gameObject.transform.position.z < carTransform.position.z + 3) {
					DestroyObject (this.gameObject);
		
					JoyEvent.m_joyevent.Recordgold();
	
				}
			}
		}
		
		if (GameState.m_currentState != GameState._currentState.GameStart &&
			GameState.m_currentState != GameState._currentState.GameRestart &&
			GameState.m_currentState != GameState._currentState.Dead) {
			DestroyObject (this.gameObject);
		}
	}
	void OnWillRenderObject() {
		
		pos.Rotate(Vector3.forward*5,Space.Self);
		

	}
	void OnBecameInvisible() {
		
	
		DestroyObject (this.gameObject,10);
		
		
		
	}
}

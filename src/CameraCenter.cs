/*
 * Keeps this object's z at the target car's z plus dis while the game is running or dead, leaving
 * x and y unchanged.
 */
using UnityEngine;

public class CameraCenter : MonoBehaviour {
	public Transform _Target;
	private Transform _Transform;
	public float dis;
	// Use this for initialization
	void Start () {
		_Transform = transform;
	}
	
	void FixedUpdate () {
		if (GameState.m_currentState == GameState._currentState.GameStart || GameState.m_currentState == GameState._currentState.Dead) {
			// The target is fetched from UIEvent on one step and followed from the next. Leaving
			// those states clears it, so a new car is picked up.
			if(_Target==null)
				_Target = UIEvent.m_UIevent._TargetCar;
			else{
				_Transform.position = new Vector3(_Transform.position.x,_Transform.position.y,_Target.position.z+dis);
			}
		} else
			_Target = null;
		
	}
}

using UnityEngine;
using System.Collections.Generic;

public class produceProps : MonoBehaviour {
	static produceProps instance;
	// Speed-up area, slow-down area and obstacle, each with propsAreaDestroy.
	public GameObject[] props;
	public float space = 300;
	public float ahead = 100;
	float lastZ;
	List<GameObject> produced = new List<GameObject> ();

	void Awake () {
		instance = this;
	}

	public static produceProps getInstance () {
		return instance;
	}

	// One props area ahead of the car every space units it travels.
	void FixedUpdate () {
		if (GameState.m_currentState != GameState._currentState.GameStart) {
			return;
		}
		Transform car = UIEvent.m_UIevent._TargetCar;
		if (car.position.z - lastZ < space) {
			return;
		}
		lastZ = car.position.z;
		GameObject prop = props[Random.Range (0, props.Length)];
		produced.Add ((GameObject)Instantiate (prop, new Vector3 (0, 0, lastZ + ahead), Quaternion.identity));
		produceAICar.getInstance ().specailLocation = 1;
	}

	// The areas that would have cleared specailLocation are gone with them.
	public void destroyAll () {
		foreach (GameObject p in produced) {
			Destroy (p);
		}
		produced.Clear ();
		produceAICar.getInstance ().specailLocation = 0;
	}
}

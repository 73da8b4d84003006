using UnityEngine;
using System.Collections.Generic;

public class produceAICar : MonoBehaviour {
	static produceAICar instance;
	public GameObject[] cars;
	public float distance = 100;
	public float laneWidth = 3;
	// Non-zero while a props area is ahead: no traffic then.
	public int specailLocation;
	List<GameObject> produced = new List<GameObject> ();

	void Awake () {
		instance = this;
	}

	public static produceAICar getInstance () {
		return instance;
	}

	// Traffic ahead of the car, each in a random lane.
	public void newCars () {
		if (specailLocation != 0) {
			return;
		}
		Transform car = UIEvent.m_UIevent._TargetCar;
		for (int i = 0; i < cars.Length; i++) {
			Vector3 pos = new Vector3 (Random.Range (-1, 2) * laneWidth, 0, car.position.z + distance * (i + 1));
			produced.Add ((GameObject)Instantiate (cars[i], pos, Quaternion.identity));
		}
	}

	public void destroyAll () {
		foreach (GameObject c in produced) {
			Destroy (c);
		}
		produced.Clear ();
	}
}

using UnityEngine;

public class ImpactEvent : MonoBehaviour {
	public static ImpactEvent m_impactevent;
	public float knockBack = 5;

	void Awake () {
		m_impactevent = this;
	}

	// The crash: heavy for the mass-100 vehicle, which knocks the car back further.
	public void Triggervent (bool heavy) {
		GameState.m_currentState = GameState._currentState.Dead;
		Transform car = UIEvent.m_UIevent._TargetCar;
		car.rigidbody.isKinematic = false;
		car.rigidbody.useGravity = true;
		car.position -= Vector3.forward * (heavy ? knockBack * 2 : knockBack);
		gameOverData.getInstance ().gameOverPage.SetActive (true);
	}
}

/*
 * Makes the three road-piece arrays reachable through m_roadbuild, which Awake sets.
 */
using UnityEngine;

public class OBJBuild : MonoBehaviour {
	public static OBJBuild m_roadbuild;
	public Transform[] roadArr_main;
	public Transform[] roadArr_assistant;
	public Transform[] road500M;

	void Awake () {
		m_roadbuild = this;
	}
}

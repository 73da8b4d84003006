/*
 * Starts loading scene index 1 asynchronously as soon as this component starts.
 */
using UnityEngine;
using System.Collections;

public class sencetest : MonoBehaviour {
	public GameObject test;
	// Use this for initialization
	void Start () {
	
		StartCoroutine (changesence ());
	}
	
	IEnumerator  changesence ()
	{
		yield return  Application.LoadLevelAsync (1);
		
		
	}
}

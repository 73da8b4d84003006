using UnityEngine;

public class testimpact : MonoBehaviour {

	public bool istest;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		// Toggling istest has no effect at present.
		if (istest) 
		{
		
		}
	}
}

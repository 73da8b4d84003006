/*
 * Prints a marker line to the console whenever a collider tagged npc enters this object's trigger.
 */
using UnityEngine;

public class testTRI : MonoBehaviour {
	private bool ismove;
	private goldmove myDelegate;

	void Start () {
	
	
	}
	void LateUpdate(){
		
	}

	void OnTriggerEnter (Collider other)
	{
	
		
		if (other.collider.tag== "npc") {
			
			print("kkk-----------------");
			if(JoyEvent.isadd)
			{
			}
			
		}
		
	}
	
	delegate void goldmove (Transform mytransform);



	
	
}

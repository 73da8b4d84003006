/*
 * Each frame, casts a radius-10 sphere 10 units forward and sets JoyEvent.isadd when the collider
 * it hits is tagged gold.
 */
using UnityEngine;

public class test : MonoBehaviour {
	public TweenPosition tp;
	
	void Update ()
	{
		RaySphere ();
		
	}
	void RaySphere ()
	{
		RaycastHit info;
		Vector3 p1=this.transform.position;
		if(Physics.SphereCast(p1,10,this.transform.TransformDirection(Vector3.forward),out info,10))
		{
			
			if(info.collider.tag=="gold")
			{
				JoyEvent.isadd = true;
			}
			
		}
	}
}

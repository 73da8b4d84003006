/*
 * On entering a trigger, logs which side of the other object this one lies on. It compares the
 * angle of the offset with the angle of the other's x/z scale diagonal.
 */
using UnityEngine;

public class CheckCollideDirection : MonoBehaviour {

	Collider collider2;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other)
	{
		Vector3 otherPos = other.gameObject.transform.position;
		Vector3 selfPos = this.gameObject.transform.position;
		
		Vector3 selfBetweenOther = selfPos - otherPos;
		
		
		
		// This is the diagonal's angle from the z axis. Scale x 1, z 1 gives about 0.785 radians,
		// or 45 degrees.
		float otherRadian = Mathf.Atan(other.gameObject.transform.localScale.x/other.gameObject.transform.localScale.z);
		
		// A zero z offset with nonzero x divides to infinity, so Atan returns pi/2 and the contact
		// counts as sideways.
		float selfBetweenOtherRadian = Mathf.Atan(Mathf.Abs(selfBetweenOther.x/selfBetweenOther.z));
		
		
		Debug.Log("other_radian:"+otherRadian+" selfBetweenOtherRadian:"+selfBetweenOtherRadian);
		if(selfBetweenOther.x > 0)
		{
			// Offsets closer to the z axis than the diagonal count as up or down by the sign of z.
			// Wider ones count as right here and left in the other branch.
			if(otherRadian > selfBetweenOtherRadian)
			{
				if(selfBetweenOther.z > 0)
				{
					Debug.Log("UP~~~~");
				}else{
					Debug.Log("DOWN~~~~");
				}
			}else{
				Debug.Log("RIGHT");
			}
		}else{
			if(otherRadian > selfBetweenOtherRadian)
			{
				if(selfBetweenOther.z > 0)
				{
					Debug.Log("UP~~~~");
				}else{
					Debug.Log("DOWN~~~~");
				}
			}else{
				Debug.Log("LEFT");
			}
		}
	}
}

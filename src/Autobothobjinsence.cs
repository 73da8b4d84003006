/*
 * While isstart is set, gizmo drawing spawns copies of obj along the z axis, then clears the flag.
 */
using UnityEngine;

public class Autobothobjinsence : MonoBehaviour {	
	public GameObject obj;
	public int wantBothNum;
	public float obj2objDistance;
	public bool isstart=false;
	
	void OnDrawGizmos() {
		if(isstart){
			// The bound is inclusive: wantBothNum 3 places four copies at z = 0, d, 2d, 3d.
			for(int i = 0; i <= wantBothNum; i++){
				Instantiate(obj, new Vector3(0, 0, obj2objDistance*i), Quaternion.identity);
				if(i==wantBothNum){
					isstart=false;
				}
			}
		}
	}
}

/*
 * Plays frameNumber frames laid side by side in the material's texture, cycling speed times per
 * second. It sets tiling to one frame's width and shifts the offset to the current frame.
 */
using UnityEngine;

public class texiao :MonoBehaviour {
	
	public int frameNumber = 5;
	public float speed = 1;
	private float frameWidth;
	private float myTime;
	private int Myindex;
	public int index;
	void Start () {
		frameWidth = 1.0f/frameNumber;
	}
	
	// Update is called once per frame
	void Update () {
		myTime+= speed * Time.deltaTime;
		// With frameNumber 5 and speed 1, after 1.3 seconds Myindex is 6, index is 1 and the
		// offset is 0.2.
		Myindex = (int)(myTime * frameNumber);
		
		index = Myindex % frameNumber;
		
		renderer.material.mainTextureScale = new Vector2(frameWidth,1);
		
		renderer.material.mainTextureOffset = new Vector2(index*frameWidth,0 );
		
	
	
	}
}

// A plain stand-in for the NGUI widgets that the game's scripts call (NGUI is a paid asset):
// written from its callers.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
}

public class TweenPosition : MonoBehaviour
{
	public Vector3 from, to;

	public void Play ()
	{
		transform.position = to;
	}

	public void PlayReverse ()
	{
		transform.position = from;
	}
}

/*
 * Requests myurl once at startup, splits the reply on double quotes into mystring, shows element
 * 11 on txt in brackets, and SwitchVesion opens element 19.
 */
using UnityEngine;
using System.Collections;

public class httptest : MonoBehaviour
{

	WWW mywww;
	public string  myurl  ="http://203.0.113.10:8080/GameCenter/checkVersion?gameId=10101&channelName=default";
	public string[] mystring;
	public static httptest m_httptest;
	public UILabel txt;

	void Awake ()
	{
		m_httptest=this;
	}
	void Start ()
	{
		StartCoroutine (ConnectSever ());
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	IEnumerator ConnectSever ()
	{
		mywww=new WWW (myurl);
		while (!mywww.isDone) {
			yield return mywww;
		}//服务器没有响应或者加载失败 
		if (mywww.error != null) {
			Debug.Log ("error");
		} else {
			mystring =mywww.text.Split(new char[]{'"','"'});
		txt.text="("+mystring[11]+")";
		}
	}
	IEnumerator DownDATe()
	{
		WWW newwww=new WWW(mystring[19]);
		while(!newwww.isDone)
		{
			Debug.Log(newwww.progress);
			yield return newwww;
		}
	}

	public void SwitchVesion(){

		// mystring is only filled after a successful request, so earlier calls find it null.
		Application.OpenURL (mystring[19]);

	}
}

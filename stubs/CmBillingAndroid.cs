// A plain stand-in for the China Mobile billing plug-in. It answers unpaid: no payment is made
// here. Only a test's own call may set it paid; then it sends the callback, with the billing
// index as its argument, to the named GameObject.
using UnityEngine;

public class CmBillingAndroid
{
	public static CmBillingAndroid Instance = new CmBillingAndroid ();
	public bool paid;

	public void DoBilling (bool useSms, bool isRepeated, string billingIndex, string cpParam, string gameObjectName, string callbackName)
	{
		if (!paid) {
			Debug.Log ("billing " + billingIndex + " was not paid");
			return;
		}
		GameObject.Find (gameObjectName).SendMessage (callbackName, billingIndex);
	}
}

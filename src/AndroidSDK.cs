/*
 * Routes in-app purchase requests to CmBillingAndroid, picking a billing code and the name of the
 * method to report back to for each purchase ID, and schedules a country-based price label
 * refresh. Other scripts reach it through the static instance set in Start.
 */
using UnityEngine;

public class AndroidSDK : MonoBehaviour {

	public static AndroidSDK _instance;
	
	public UILabel[] _LabelPrice1;
	public UILabel[] _LabelPrice2;
	public UILabel[] _LabelPrice3;
	public UILabel[] _LabelPrice4;
	public UILabel[] _LabelPrice7;

	public UILabel _LabelCarPrice;

	void Start () {
		// Assigned in Start, so any access through _instance before this component's Start has run
		// finds it unset.
		_instance=this;
	}
	
	void Update () {
	
	}


	public void pay(int purchaseID){
		// Each handled ID passes a fixed three-character code; IDs 4, 6, 7, 9 and any unlisted
		// value match no billing call.
		switch(purchaseID){

		case 0:
			CmBillingAndroid.Instance.DoBilling(true, true, "001", null, "UI Root", "cmCoins5000Callback");
			break;
		case 1:
			CmBillingAndroid.Instance.DoBilling(true, true, "002", null, "UI Root", "cmCoins10000Callback");
			break;
		case 2:
			CmBillingAndroid.Instance.DoBilling(true, true, "003", null, "UI Root", "cmCoins20000Callback");
			break;
		case 3:
			CmBillingAndroid.Instance.DoBilling(true, true, "004", null, "UI Root", "cmCoins50000Callback");
			break;
		case 4:
			break;
		case 5:
			CmBillingAndroid.Instance.DoBilling(true, true, "006", null, "UI Root", "cmCoins100000Callback");
			break;
		case 6:
			break;
		case 7:
			break;
		case 8:
			// ID 8 skips billing and invokes the resurrection confirmation callback directly.
			UIBuyCoins._Instance.button_Panel_Resurrection_YES_SDKCallback();
			break;
		case 9:
			break;
		case 10:
			CmBillingAndroid.Instance.DoBilling(true, true, "007", null, "UI Root", "button_PayProps_SDKCallback");
			break;
		case 13:
		case 15:
		case 16:
		case 17:
			{
				// The code is the ID with a leading zero, so 13 becomes "013"; IDs 20 and 21 below
				// give "020" and "021".
				string id = "0" + purchaseID;
				CmBillingAndroid.Instance.DoBilling (true, true, id, null, "UI Root", "button_PayCar_SDKCallback");
			}
			break;
		case 20:
		case 21:
			{
				string id7 = "0" + purchaseID;
				CmBillingAndroid.Instance.DoBilling (true, true, id7, null, "UI Root", "button_buyFirstGift_SDKCallBack");
			}
			break;
		}
	}

	public void refreshLabelByCountry(){
		// Invoke finds refreshLabel by name and runs it 0.2 seconds later.
		Invoke ("refreshLabel", 0.2f);
	}
	public void refreshLabel(){
		// Always passes "US", and the receiving method has an empty body, so no label changes
		// here.
		refreshLabelByCountry_SDKCallback ("US");
	}
	public void refreshLabelByCountry_SDKCallback(string countryCode){
	}
}

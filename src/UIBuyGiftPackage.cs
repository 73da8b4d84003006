/*
 * Drives the gift-package panel held at UIEvent's UI_arr[11]. setPageType shows the icon and name
 * for offer 0 or 1, and buyFirstGift passes pageType plus 20 to AndroidSDK.pay. The SDK callback
 * then grants 10000 money, refreshes the gold label, applies the offer's useDollars call and
 * closes the panel. pageType stays -1 while no offer is shown.
 */
using UnityEngine;

public class UIBuyGiftPackage : MonoBehaviour {
    public static UIBuyGiftPackage _Instance;

    public int pageType;

	// Use this for initialization
	void Start ()
    {
        // The callback reads _Instance, so Start must run before any purchase completes.
        _Instance = this;
        _Instance.pageType = -1;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void setPageType(int pt)
    {
        pageType = pt; 
        UISprite _icon = UIEvent.m_UIevent.UI_arr[11].transform.Find("Background/CarIcon").GetComponent<UISprite>();
        UILabel _label = UIEvent.m_UIevent.UI_arr[11].transform.Find("Background/CarLabel").GetComponent<UILabel>();
        // Any pt other than 0 or 1 leaves the icon and label as they were.
        if (pt == 0)
        {
            _icon.spriteName = "car3_icon";
            _label.text = "Moto Storm";
        }
        else if (pt == 1)
        {
            _icon.spriteName = "car5_icon";
            _label.text = "Moto Smurfs";
        }

    }

    public void closeFirstGiftUI()
    {
        UIEvent.m_UIevent.UI_arr[11].SetActive(false);
        _Instance.pageType = -1;
    }

    public void buyFirstGift()
    {
        // Offer 0 sends 20 and offer 1 sends 21; a pageType still at -1 sends 19.
        AndroidSDK._instance.pay(pageType + 20);
    }

    public void button_buyFirstGift_SDKCallBack()
    {
        Gameinfo.m_gameinfo.SaveMoney(10000);
        UILabel Label_GoldNum_1 = UIEvent.m_UIevent.UI_arr[2].transform.Find("Sprite_Gold/Label_GoldNum").GetComponent<UILabel>();
        Label_GoldNum_1.text = "" + Gameinfo.m_gameinfo.LoadMoney();

        if(_Instance.pageType == 0)
        {
            UIEvent.m_UIevent.useDollars(2);
        }
        else if(_Instance.pageType == 1)
        {
            UIEvent.m_UIevent.useDollars(4);
        }

        UIEvent.m_UIevent.turnToCurSelectCar();
        _Instance.closeFirstGiftUI();
        
    }
}

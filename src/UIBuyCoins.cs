/*
 * Connects the shop and revive panels to AndroidSDK payments and applies each purchase in a
 * matching callback. Buttons open panels by index in UIEvent's UI_arr (7 coins, 8 all cars, 9 all
 * props, 10 resurrection). Pay methods pass an item index to pay, and the Callback methods grant
 * the reward and close the panel.
 */
using UnityEngine;

public class UIBuyCoins : MonoBehaviour
{

    public static UIBuyCoins _Instance;

    void Start()
    {
        // Assigned in Start, so scripts reading _Instance in their own Awake get null.
        _Instance = this;
    }

    void FixedUpdate()
    {
    }

    public void closeBuyCoinsUI()
    {
        UIEvent.m_UIevent.UI_arr[7].SetActive(false);
    }

    public void closeBuyAllCarUI()
    {
        UIEvent.m_UIevent.UI_arr[8].SetActive(false);
    }

    public void closeBuyAllPropsUI()
    {
        UIEvent.m_UIevent.UI_arr[9].SetActive(false);
    }

    public void closePanel_ResurrectionUI()
    {
        UIEvent.m_UIevent.UI_arr[10].SetActive(false);
    }


    #region 购物 SDK
    /**
     * 5000Coins;
     */
    public void cmCoins5000()
    {
        AndroidSDK._instance.pay(0);
    }
    //SDK回调:
    public void cmCoins5000Callback(string result)
    {
        // The credited amount is fixed per callback, and the result string is never read.
        refreshGoldLabel(5000);
        closeBuyCoinsUI();
    }

    /**
     * 10000Coins;
     */
    public void cmCoins10000()
    {
        AndroidSDK._instance.pay(1);
    }
    //SDK回调:
    public void cmCoins10000Callback(string result)
    {
        refreshGoldLabel(10000);
        closeBuyCoinsUI();
    }

    /**
     * 20000Coins;
     */
    public void cmCoins20000()
    {
        AndroidSDK._instance.pay(2);
    }
    //SDK回调:
    public void cmCoins20000Callback(string result)
    {
        refreshGoldLabel(20000);
        closeBuyCoinsUI();
    }

    /**
     * 50000Coins;
     */
    public void cmCoins50000()
    {
        AndroidSDK._instance.pay(3);
    }
    //SDK回调:
    public void cmCoins50000Callback(string result)
    {
        refreshGoldLabel(50000);
        closeBuyCoinsUI();
    }

    /**
     * 80000Coins;
     */
    public void cmCoins80000()
    {
    }
    //SDK回调:
    public void cmCoins80000Callback(string result)
    {
    }

    /**
     * 100000Coins;
     */
    public void cmCoins100000()
    {
        AndroidSDK._instance.pay(5);
    }
    //SDK回调:
    public void cmCoins100000Callback(string result)
    {
        refreshGoldLabel(100000);
        closeBuyCoinsUI();
    }

    //刷新现金余额:
    void refreshGoldLabel(int num)
    {
        // Passes the amount to SaveMoney, then reads the balance back through LoadMoney so the
        // label under UI_arr[2] shows the stored value.
        Gameinfo.m_gameinfo.SaveMoney(num);
        UILabel label = UIEvent.m_UIevent.UI_arr[2].transform.Find("Sprite_Gold/Label_GoldNum").GetComponent<UILabel>();
        label.text = "" + Gameinfo.m_gameinfo.LoadMoney();
    }
    #endregion

    /**
     * 购买车相の;
     */
    public void button_carBuyCoins()
    {
        UIEvent.m_UIevent.UI_arr[7].SetActive(true);
    }


    /**
     * 复活:
     */
    public void button_Rebirth()
    {
        UIEvent.m_UIevent.UI_arr[10].SetActive(true);
    }

    /**
    * 购买车、SDK:
   */
    public void button_carPackage()
    {
        UIEvent.m_UIevent.UI_arr[8].SetActive(true);
    }
    /**
     * 购买宝物、SDK
     */
    public void button_shopPackage()
    {
        UIEvent.m_UIevent.UI_arr[9].SetActive(true);
    }
    /**
     * 购买防弹车：
     */
    public void button_PayCar()
    {
        AndroidSDK._instance.pay(9);
    }
    public void button_PayCar_SDKCallback(string index)
    {
        // The index arrives as text, and subtracting 11 gives the car index for useDollars, so
        // "13" selects car 2. Non-numeric text throws FormatException.
        UIEvent.m_UIevent.useDollars(int.Parse(index) - 11);
    }

    /**
     * 购买宝物：
     */
    public void button_PayProps()
    {
        AndroidSDK._instance.pay(10);
    }
    public void button_PayProps_SDKCallback(string result)
    {
        UIEvent.m_UIevent.button_PayAllProps();
        closeBuyAllPropsUI();
    }

    //NO :
    public void button_Panel_Resurrection_NO()
    {
        closePanel_ResurrectionUI();
    }
    //YES:
    public void button_Panel_Resurrection_YES()
    {
        // The resurrection panel stays open until the success callback closes it.
        AndroidSDK._instance.pay(8);

    }
    public void button_Panel_Resurrection_YES_SDKCallback()
    {
        closePanel_ResurrectionUI();
        yes_Callback();
    }
    private void yes_Callback()
    {
        // Achievement 7 is granted only while its stored flag is still 0, so repeated revives
        // award it once.
        if (Gameinfo.m_gameinfo.achievement_IsSucces[7] == 0) SwitchAchevement.achevement(7);
        // Spawned AI cars, props and other objects are cleared before the state changes, so none
        // survive into the restarted run.
        produceAICar.getInstance().destroyAll();
        produceProps.getInstance().destroyAll();
        JoyEvent.m_joyevent.DestroyAnything();
        // Gravity off and kinematic on hold the player car still while the restart is set up.
        UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().useGravity = false;
        UIEvent.m_UIevent._TargetCar.GetComponent<Rigidbody>().isKinematic = true;
        // The state is set before UI_change so the UI switches for GameRestart.
        GameState.m_currentState = GameState._currentState.GameRestart;
        UIEvent.m_UIevent.UI_change();
        gameOverData.getInstance().closedGameOverSecond();
        JoyEvent.m_joyevent.InstantiateGoldAndManget(RoadBoth.m_roadboth._bothTimes);
        UIHUD._UIHUD.refreshReviveNum();
        // New AI cars are spawned only after the old ones are destroyed and the road items are
        // placed again, and the joystick is reset last.
        produceAICar.getInstance().newCars();
        JoyEvent.m_joyevent.Reset();
    }

    /**
     * 购买车、SDK:
     * 防弹车、3-7(防弹车2-6)
    */
    public void buyCar3_SDKCallback()
    {
        // Each fixed callback passes its car number minus one, so buyCar3 gives 2 and buyCar7
        // gives 6. These are the same indices that button_PayCar_SDKCallback derives from "13"
        // through "17".
        UIEvent.m_UIevent.useDollars(2);
    }
    public void buyCar4_SDKCallback()
    {
        UIEvent.m_UIevent.useDollars(3);
    }
    public void buyCar5_SDKCallback()
    {
        UIEvent.m_UIevent.useDollars(4);
    }
    public void buyCar6_SDKCallback()
    {
        UIEvent.m_UIevent.useDollars(5);
    }
    public void buyCar7_SDKCallback()
    {
        UIEvent.m_UIevent.useDollars(6);
    }
}

/*
 * Drives the menus and purchase flows by tapping named buttons, then checks which UI_arr panels
 * are active, along with labels, sprite names, saved prefs and the money balance. Purchases depend
 * on the billing instance's paid flag. SceneTest leaves it false, which makes each purchase log a
 * refusal and change nothing; set true, the reward is granted and its panel closes.
 */
using UnityEngine;
using Xunit;

public class UITests : SceneTest
{
	static string Sprite (int panel, string path)
	{
		// Reads the sprite name of the child found by path under the given panel number.
		return UIEvent.m_UIevent.UI_arr[panel].transform.Find (path).GetComponent<UISprite> ().spriteName;
	}

	[Fact]
	public void GameStartLeavesTheGarageAndTheCarDrivesAndSteers ()
	{
		Assert.Equal (GameState._currentState.SelectCar, State);
		Do ("tap UI_change", "run 1");
		Assert.False (Open (2));
		Assert.True (Open (3));
		Assert.Equal (GameState._currentState.GameStart, State);
		Assert.Equal (20, Pos ("Car").z, 1);
		Do ("steer -1", "run 1");
		// Steering -1 for one second moves the car 5 units left.
		Assert.Equal (-5, Pos ("Car").x, 1);
		Assert.True (Find ("Car").GetComponent<CarControl> ().isLeft);
	}

	[Fact]
	public void ReviveRestoresTheCarAndTheRun ()
	{
		Do ("tap UI_change", "enter BothRoad", "run 0.02", "enter citie", "enter area");
		GameObject ai = GameObject.FindWithTag ("AI");
		// The crash follows an active magnet and a spawned traffic car, so the revive can be shown
		// to clear both.
		Do ("enter AI", "tap button_Rebirth");
		Assert.True (Open (10));
		Do ("tap button_Panel_Resurrection_NO");
		Assert.False (Open (10));
		Do ("tap button_Rebirth", "tap button_Panel_Resurrection_YES", "run 0.02");
		Assert.False (Open (10));
		Assert.Equal (GameState._currentState.GameStart, State);
		Assert.True (Find ("Car").rigidbody.isKinematic);
		Assert.False (Find ("Car").rigidbody.useGravity);
		Assert.Null (Find ("Panel_GameOver"));
		Assert.Equal ("Phoenix", Label ("Label_Title"));
		Assert.Equal ("1", Label ("Label_Revive"));
		Assert.False (JoyEvent.isadd);
		// Revival deactivates the crashed traffic car and ends the magnet, yet a traffic car and a
		// magnet pickup are present again afterwards.
		Assert.False (ai.activeSelf);
		Assert.NotNull (GameObject.FindWithTag ("AI"));
		Assert.NotNull (GameObject.FindWithTag ("citie"));
	}

	[Fact]
	public void UnpaidPurchasesChangeNothing ()
	{
		Do ("tap button_carBuyCoins", "tap cmCoins5000", "tap pay 13", "tap button_PayProps", "tap setPageType 0", "tap buyFirstGift");
		Assert.Equal (0, Money);
		Assert.True (Open (7));
		Assert.Equal (0, PlayerPrefs.GetInt ("Car2"));
		Assert.False (JoyEvent.isadd);
		// Of the six taps, four are purchases; the other two only open a panel or pick a gift
		// page.
		Assert.Equal (4, Logged ("was not paid"));
	}

	[Theory]
	[InlineData ("cmCoins5000", 5000)]
	[InlineData ("cmCoins10000", 10000)]
	[InlineData ("cmCoins20000", 20000)]
	[InlineData ("cmCoins50000", 50000)]
	[InlineData ("cmCoins100000", 100000)]
	public void PaidCoinPackAddsItsAmountAndCloses (string pack, int amount)
	{
		CmBillingAndroid.Instance.paid = true;
		Do ("tap button_carBuyCoins", "tap " + pack);
		Assert.Equal (amount, Money);
		Assert.Equal ("" + amount, Label ("Label_GoldNum"));
		Assert.False (Open (7));
	}

	[Fact]
	public void PaidCarIsOwnedAndSelected ()
	{
		Do ("tap button_carPackage");
		Assert.True (Open (8));
		Do ("tap closeBuyAllCarUI");
		Assert.False (Open (8));
		CmBillingAndroid.Instance.paid = true;
		Do ("tap pay 13");
		Assert.Equal (1, PlayerPrefs.GetInt ("Car2"));
		Assert.Equal (2, PlayerPrefs.GetInt ("CurSelectCar"));
		for (int car = 3; car <= 7; car++) {
			Do ("tap buyCar" + car + "_SDKCallback");
			// Each SDK callback for car N marks Car N-1 owned; for example, buyCar3 sets Car2.
			Assert.Equal (1, PlayerPrefs.GetInt ("Car" + (car - 1)));
		}
	}

	[Fact]
	public void PaidPropsPackTurnsMagnetAndShieldOn ()
	{
		Do ("tap button_shopPackage");
		Assert.True (Open (9));
		CmBillingAndroid.Instance.paid = true;
		Do ("tap button_PayProps");
		Assert.True (JoyEvent.isadd && JoyEvent.UseSheild);
		Assert.False (Open (9));
	}

	[Theory]
	[InlineData (0, 2, "car3_icon", "Moto Storm")]
	[InlineData (1, 4, "car5_icon", "Moto Smurfs")]
	public void FirstGiftShowsItsPageAndPaidGivesCoinsAndTheCar (int page, int car, string icon, string name)
	{
		// Choosing page 0 or 1 and then 5 puts that page's car icon and name on panel 11.
		Do ("tap setPageType " + page, "tap setPageType 5");
		Assert.Equal (icon, Sprite (11, "Background/CarIcon"));
		Assert.Equal (name, Label ("CarLabel"));
		CmBillingAndroid.Instance.paid = true;
		Do ("tap setPageType " + page, "tap buyFirstGift");
		Assert.Equal (10000, Money);
		Assert.Equal (1, PlayerPrefs.GetInt ("Car" + car));
		// The garage icon moves to the bought car, whose sprite number is one above its prefs
		// index.
		Assert.Equal ("car" + (car + 1) + "_icon", Sprite (2, "CarIcon"));
		Assert.False (Open (11));
		Assert.Equal (-1, UIBuyGiftPackage._Instance.pageType);
	}

	[Fact]
	public void AchievementIsPaidOnceAndItsPopupHidesAfterThreeSeconds ()
	{
		SwitchAchevement.achevement (7);
		Assert.Equal ("500", Label ("Label_GoldNum"));
		Do ("tap UI_change");
		SwitchAchevement.achevement (19);
		SwitchAchevement.achevement (19);
		// Achievement 7 paid 500 in the garage, and 19 pays 300 only once despite two calls,
		// giving 800.
		Assert.Equal (800, Money);
		Assert.Equal ("300", Label ("Label_Coins"));
		Assert.Equal ("Drive through a speed-up area", Label ("Label_Info"));
		Assert.Equal ("300", Label ("Label_Gold"));
		Do ("run 2.9");
		Assert.Equal (200, Pos ("Achievement").y);
		Do ("run 0.2");
		// The popup stays at y 200 for just under three seconds, then moves to 300.
		Assert.Equal (300, Pos ("Achievement").y);
		UIAchievement._UIAchievement.pushAchievementToList (8);
		UIAchievement._UIAchievement.pushAchievementToList (12);
		// The queue fills from the front, with -1 marking empty slots.
		Assert.Equal (new[] { 8, 12, -1 }, UIAchievement._UIAchievement._AchievementList[0..3]);
		for (int id = 1; id <= 8; id++)
			UIAchievement._UIAchievement.pushAchievementToList (id);
		// Duplicates are queued again: after 8 and 12, the eight pushes fill indexes 2 to 9, so 8
		// lands at index 9.
		Assert.Equal (8, UIAchievement._UIAchievement._AchievementList[9]);
	}
}

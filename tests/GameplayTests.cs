/*
 * Plays through the main game rules on a loaded scene: road segments, pickups, the magnet, traffic
 * spawning, speed areas and crashes. Each test starts the run with the UI_change tap, triggers
 * contacts with enter, exit or hit commands and advances simulated time with run. It then checks
 * positions, GameState, the saved money balance, UI labels and the sound lines written to the log.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameplayTests : SceneTest
{
	[Fact]
	public void BothRoadLaysSegmentsInTurnWithCoinsThenFogAndParkingResetsThem ()
	{
		OBJBuild build = OBJBuild.m_roadbuild;
		Do ("tap UI_change", "enter BothRoad", "run 0.02");
		// Which of the four slots starts at the origin varies, so the neighbours wrap modulo 4;
		// for main 3, next is 0 and after is 1.
		int main = Array.FindIndex (build.roadArr_main, t => t.position.x == 0 && t.position.z == 0);
		int next = (main + 1) % 4, after = (main + 2) % 4;
		// One entry lays the 500 m piece of the same slot at 1000 and the assistant piece of the
		// next slot at 1500, with the magnet pickup at 50 and a coin at 100.
		Assert.Equal (1000, build.road500M[main].position.z);
		Assert.Equal (1500, build.roadArr_assistant[next].position.z);
		Assert.Equal (50, GameObject.FindWithTag ("citie").transform.position.z);
		Assert.Equal (100, GameObject.FindWithTag ("gold").transform.position.z);
		Do ("enter BothRoad", "run 0.02");
		// The second entry moves each kind on by 2500 in z: 0 to 2500, 1000 to 3500 and 1500 to
		// 4000.
		Assert.Equal (2500, build.roadArr_main[next].position.z);
		Assert.Equal (3500, build.road500M[after].position.z);
		Assert.Equal (4000, build.roadArr_assistant[after].position.z);
		Do ("run 24.9");
		// The fog light is still off about 25 seconds in and is on by about 40.
		Assert.False (JoyEvent.UseFogLight);
		Do ("run 15.1");
		Assert.True (JoyEvent.UseFogLight);
		RoadBoth.m_roadboth.ResetCarPos ();
		// Parking shifts every segment of all three arrays to x 5000.
		Assert.All (build.roadArr_main.Concat (build.road500M).Concat (build.roadArr_assistant), t => Assert.Equal (5000, t.position.x));
	}

	[Fact]
	public void CoinPaysOneAndSoundsOnlyWithSoundOn ()
	{
		Do ("tap UI_change", "enter BothRoad", "run 0.02");
		GameObject coin = GameObject.FindWithTag ("gold");
		Do ("enter gold", "run 0.02");
		Assert.False (coin.activeSelf);
		Assert.Equal (1, Money);
		// Prefs were cleared, so sound is off and the first coin pays without a sound line.
		Assert.Equal ("1", Label ("Label_Coins"));
		PlayerPrefs.SetInt ("SwitchSound", 1);
		Do ("enter gold", "run 0.02");
		Assert.Equal (2, Money);
		Assert.Equal (1, Logged ("plays GetCoinSound"));
	}

	[Fact]
	public void MagnetDrawsCoinsInUntilItEndsAfterFifteenSeconds ()
	{
		Do ("tap UI_change", "enter BothRoad", "run 0.02", "enter citie");
		Assert.True (JoyEvent.isadd);
		Assert.NotNull (Find ("Sprite_Magnet"));
		Assert.Equal ("Magnetic", Label ("Label_Title"));
		Assert.Equal (1, Logged ("plays MagnetSound"));
		GameObject coin = GameObject.FindWithTag ("gold");
		Do ("enter gold MagnetRange", "run 4");
		Assert.False (coin.activeSelf);
		Assert.Equal (201, Money);
		Do ("run 10.9");
		Assert.True (JoyEvent.isadd);
		Do ("run 0.2");
		// The magnet lasts from the citie contact until between 14.9 and 15.1 seconds later. After
		// that, range contacts no longer set coins moving.
		Assert.False (JoyEvent.isadd);
		Assert.Null (Find ("Sprite_Magnet"));
		Do ("enter gold MagnetRange");
		Assert.False (GameObject.FindWithTag ("gold").GetComponent<testGold> ().isMove);
	}

	[Fact]
	public void AreaSpawnsTrafficAheadOnceUnlessAPropsAreaIsAhead ()
	{
		Do ("tap UI_change", "run 15.1");
		GameObject props = Engine.objects.Single (o => o.activeSelf && o.GetComponent<propsAreaDestroy> () != null);
		// After 15.1 s of play exactly one props area is active, 95 to 100 units ahead of the car.
		Assert.InRange (props.transform.position.z - Pos ("Car").z, 95, 100);
		Do ("enter area");
		// While that props area is ahead, the area contact spawns no traffic; once it has gone,
		// the next contact spawns a car ahead.
		Assert.Null (GameObject.FindWithTag ("AI"));
		Do ("run 8.5");
		Assert.False (props.activeSelf);
		Do ("enter area");
		Assert.True (GameObject.FindWithTag ("AI").transform.position.z > Pos ("Car").z);
		Do ("exit area", "run 0.02");
		Assert.Null (GameObject.FindWithTag ("area"));
	}

	[Fact]
	public void SpeedAreasChangeSpeedOnlyWhileInside ()
	{
		// The first two props are placed at z 1000 for the speed-up and slow-down contacts.
		foreach (GameObject area in produceProps.getInstance ().props.Take (2))
			UnityEngine.Object.Instantiate (area, new Vector3 (0, 0, 1000), Quaternion.identity);
		Do ("tap UI_change", "enter speedUPArea", "run 1");
		// Base speed is 20 per second, so the z values trace 40 per second inside speed-up (0 to
		// 40), 10 inside slow-down (40 to 50) and 20 again after leaving (50 to 70).
		Assert.Equal (40, Pos ("Car").z, 1);
		Do ("exit speedUPArea", "enter slowDownArea", "run 1");
		Assert.Equal (50, Pos ("Car").z, 1);
		Do ("exit slowDownArea", "run 1");
		Assert.Equal (70, Pos ("Car").z, 1);
		Assert.Equal (1, Logged ("plays SpeedUpSound"));
		Assert.Equal (1, Logged ("plays SlowDownSound"));
		Assert.False (soundControl.m_soundCountrol.speedUpArea.isPlaying || soundControl.m_soundCountrol.slowDownArea.isPlaying);
		Assert.Equal (600, Money);
	}

	[Theory]
	[InlineData (0, 5)]
	[InlineData (1, 10)]
	public void TrafficCrashKnocksBackFurtherForTheHeavyVehicle (int vehicle, float knockBack)
	{
		Do ("tap UI_change", "run 1");
		GameObject ai = (GameObject)UnityEngine.Object.Instantiate (produceAICar.getInstance ().cars[vehicle], new Vector3 (0, 0, 25), Quaternion.identity);
		Do ("enter AI");
		Assert.Equal (GameState._currentState.Dead, State);
		// The car was at z 20 after one second; the first vehicle knocks it back 5 and the second
		// 10.
		Assert.Equal (20 - knockBack, Pos ("Car").z, 1);
		// Physics takes over the car, and the traffic vehicle becomes solid and falls.
		Assert.False (Find ("Car").rigidbody.isKinematic);
		Assert.True (Find ("Car").rigidbody.useGravity);
		Assert.NotNull (Find ("Panel_GameOver"));
		Assert.False (ai.collider.isTrigger);
		Assert.True (ai.rigidbody.useGravity);
	}

	[Fact]
	public void ShieldLetsTrafficPass ()
	{
		JoyEvent.UseSheild = true;
		Do ("tap UI_change", "enter area", "enter AI");
		Assert.Equal (GameState._currentState.GameStart, State);
		Assert.True (GameObject.FindWithTag ("AI").collider.isTrigger);
	}

	[Fact]
	public void ObstacleCrashRemovesOnlyItsColliderAndTheTraffic ()
	{
		GameObject obstacle = (GameObject)UnityEngine.Object.Instantiate (produceProps.getInstance ().props[2], new Vector3 (0, 0, 1000), Quaternion.identity);
		Do ("tap UI_change", "enter area", "hit obstacleArea", "run 0.02");
		Assert.Equal (GameState._currentState.Dead, State);
		Assert.Equal ("Crash Test", Label ("Label_Title"));
		Assert.Equal (100, Money);
		Assert.True (obstacle.activeSelf);
		Assert.Null (obstacle.collider);
		Assert.Null (GameObject.FindWithTag ("AI"));
	}
}

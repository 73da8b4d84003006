/*
 * Checks the scene's self-running per-frame jobs, one behaviour per test: camera follow, coin spin
 * and expiry, texture-strip animation, the level load at start-up, the editor layout helper and
 * the contact probes. Each test drives the scene through Do commands, then reads positions, flags
 * and the captured console log it inherits from SceneTest.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The jobs that need only the engine's stand-in.
public class EngineJobTests : SceneTest
{
	[Fact]
	public void CameraFollowsTheCarWhileRunningOrDeadOnly ()
	{
		Do ("tap UI_change", "run 1");
		// Follow keeps the camera 8 units behind the car in z, and the last argument compares to
		// three decimals.
		Assert.Equal (Pos ("Car").z - 8, Pos ("Main Camera").z, 3);
		ImpactEvent.m_impactevent.Triggervent (false);
		Do ("run 0.1");
		Assert.Equal (Pos ("Car").z - 8, Pos ("Main Camera").z, 3);
		GameState.m_currentState = GameState._currentState.SelectCar;
		Find ("Car").transform.position = new Vector3 (0, 0, 500);
		Do ("run 0.1");
		// In SelectCar the camera no longer follows, so moving the car to z 500 leaves it at 7.
		Assert.Equal (7, Pos ("Main Camera").z, 3);
	}

	[Fact]
	public void CoinSpinsWhenRenderedAndGoesOffScreenOrOutOfPlay ()
	{
		Do ("tap UI_change", "enter BothRoad", "run 0.04");
		GameObject coin = GameObject.FindWithTag ("gold");
		coin.SendMessage ("OnWillRenderObject");
		Assert.NotEqual (0, coin.transform.rotation.z);
		coin.SendMessage ("OnBecameInvisible");
		// The coin goes away between 9.9 and 10.1 seconds after it becomes invisible.
		Do ("run 9.9");
		Assert.True (coin.activeSelf);
		Do ("run 0.2");
		Assert.False (coin.activeSelf);
		GameObject other = GameObject.FindWithTag ("gold");
		GameState.m_currentState = GameState._currentState.Dead;
		Do ("run 0.1");
		// Dead still counts as in play, while SelectCar removes the coin within one 0.02 s step.
		Assert.True (other.activeSelf);
		GameState.m_currentState = GameState._currentState.SelectCar;
		Do ("run 0.02");
		Assert.False (other.activeSelf);
	}

	[Fact]
	public void EffectStepsThroughItsFramesOnceASecond ()
	{
		texiao effect = Find ("Effect").GetComponent<texiao> ();
		Do ("run 0.28");
		Assert.Equal (1, effect.index);
		// Frame 1 sits at texture offset 0.2, with a strip width of 0.2.
		Assert.Equal (0.2f, effect.renderer.material.mainTextureOffset.x, 4);
		Assert.Equal (0.2f, effect.renderer.material.mainTextureScale.x, 4);
		Do ("run 0.8");
		// By 1.08 s the index has wrapped back to 0.
		Assert.Equal (0, effect.index);
	}

	[Fact]
	public void SceneLoaderLoadsLevelOne ()
	{
		Assert.Equal (1, Logged ("LoadLevelAsync 1"));
	}

	[Fact]
	public void EditorLayoutLaysItsCopiesOnceWhenTicked ()
	{
		GameObject layout = Find ("Autobothobjinsence");
		layout.SendMessage ("OnDrawGizmos");
		layout.GetComponent<Autobothobjinsence> ().isstart = true;
		// The first call, with the flag off, lays nothing. The flag makes the next call lay four
		// copies 2500 apart and clear itself, so the third call adds none.
		layout.SendMessage ("OnDrawGizmos");
		layout.SendMessage ("OnDrawGizmos");
		float[] copies = Engine.objects.Where (o => o.name == "BothRoadTrigger(Clone)").Select (o => o.transform.position.z).ToArray ();
		Assert.Equal (new float[] { 0, 2500, 5000, 7500 }, copies);
		Assert.False (layout.GetComponent<Autobothobjinsence> ().isstart);
	}

	[Theory]
	[InlineData (0, 20, "DOWN~~~~")]
	[InlineData (0, -20, "UP~~~~")]
	[InlineData (-20, 0, "RIGHT")]
	[InlineData (20, 0, "LEFT")]
	public void ProbesLogTheContactsDirectionAndNpc (float x, float z, string direction)
	{
		Find ("Npc").transform.position = new Vector3 (x, 0, z);
		Do ("enter npc");
		// The npc's offset picks the direction: positive z logs DOWN, negative z UP, negative x
		// RIGHT and positive x LEFT.
		Assert.Equal (1, Logged (direction));
		Assert.Equal (1, Logged ("kkk"));
		Assert.Contains ("0", log.ToString ().Split ('\n').Select (l => l.Trim ()));
	}
}

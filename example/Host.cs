// The host: plays Unity's part for the game's scripts. It loads the scene in code, runs frames
// and delivers taps and physics contacts from commands read one a line.
using System;
using System.Linq;
using UnityEngine;

public static class Host
{
	public static void Main (string[] args)
	{
		// The first argument, if given, must be an integer and becomes the version server's port,
		// 8080 otherwise; after Build, commands run one line at a time until standard input ends.
		Build (args.Length > 0 ? int.Parse (args[0]) : 8080);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// Builds one object with its tag and active flag, then hangs it under the parent if one is
	/// given; the stub constructor registers it with Engine, so Find, frames and contacts see it at
	/// once.
	/// </summary>
	static GameObject Add (string name, GameObject parent = null, string tag = "Untagged", bool active = true)
	{
		GameObject go = new GameObject (name) { tag = tag };
		go.SetActive (active);
		if (parent != null)
			go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// Returns the new component, not the object; AddComponent runs its Awake straight away.
	/// </summary>
	static T Add<T> (string name, GameObject parent, string tag = "Untagged", bool active = true) where T : Component
	{
		return Add (name, parent, tag, active).AddComponent<T> ();
	}

	static GameObject Trigger (string name, string tag, GameObject parent = null, bool isTrigger = true)
	{
		// An object given a parent starts inactive. The manager's children serve as templates for
		// Instantiate, which activates each copy, while Find, frames and Contact skip the
		// templates themselves.
		GameObject go = Add (name, parent, tag, parent == null);
		go.AddComponent<BoxCollider> ().isTrigger = isTrigger;
		return go;
	}

	static GameObject Prop (string name, string tag, GameObject parent, bool isTrigger)
	{
		GameObject go = Trigger (name, tag, parent, isTrigger);
		// Instantiate copies component fields, so every area spawned from these templates keeps
		// this value of 50.
		go.AddComponent<propsAreaDestroy> ().m_distance = 50;
		return go;
	}

	static GameObject AICar (string name, GameObject parent, float mass)
	{
		GameObject go = Trigger (name, "AI", parent);
		Rigidbody body = go.AddComponent<Rigidbody> ();
		body.mass = mass;
		// The two vehicles differ only in name and in mass, 1 or 100.
		body.useGravity = false;
		return go;
	}

	static Transform[] Pieces (string name, GameObject road)
	{
		// Four children named name0 to name3, in that order, each starting at (5000, 0, 0); Show
		// prints their names and positions.
		Transform[] pieces = Enumerable.Range (0, 4).Select (i => Add (name + i, road).transform).ToArray ();
		foreach (Transform piece in pieces)
			piece.position = new Vector3 (5000, 0, 0);
		return pieces;
	}

	// The scene, and its first frame: the managers first, so that every static instance is set
	// before the UI starts.
	public static void Build (int versionServerPort)
	{
		// Clears objects, waiting calls, pending destroys, axes and the clock so that Build can
		// start over. PlayerPrefs survive this, so saved money carries across rebuilds; the static
		// instances survive until the new components' Awake overwrites them.
		Engine.Reset ();
		GameObject manager = Add ("GameManager");
		// Each AddComponent runs Awake at once, so m_gameinfo and the other static instances exist
		// from here on, before any Start in the first frame.
		manager.AddComponent<Gameinfo> ();
		manager.AddComponent<ImpactEvent> ();
		JoyEvent joy = manager.AddComponent<JoyEvent> ();
		joy.goldPrefab = Trigger ("Gold", "gold", manager);
		joy.goldPrefab.AddComponent<testGold> ();
		joy.magnetPrefab = Trigger ("Magnet", "citie", manager);
		// produceAICar places cars[i] distance × (i + 1) ahead of the car: with distance 100, the
		// small car lands 100 units ahead and the truck 200.
		manager.AddComponent<produceAICar> ().cars = new[] { AICar ("AICar", manager, 1), AICar ("Truck", manager, 100) };
		manager.AddComponent<produceProps> ().props = new[] {
			Prop ("SpeedUpArea", "speedUPArea", manager, true),
			Prop ("SlowDownArea", "slowDownArea", manager, true),
			Prop ("Obstacle", "obstacleArea", manager, false)
		};
		soundControl sound = manager.AddComponent<soundControl> ();
		sound.getCoin = Add<AudioSource> ("GetCoinSound", manager);
		sound.magnetProps = Add<AudioSource> ("MagnetSound", manager);
		sound.speedUpArea = Add<AudioSource> ("SpeedUpSound", manager);
		sound.slowDownArea = Add<AudioSource> ("SlowDownSound", manager);

		GameObject road = Add ("Road");
		road.AddComponent<RoadBoth> ();
		OBJBuild build = road.AddComponent<OBJBuild> ();
		build.roadArr_main = Pieces ("Main", road);
		build.roadArr_assistant = Pieces ("Assistant", road);
		build.road500M = Pieces ("500M", road);

		// The player starts kinematic and without gravity; ImpactEvent.Triggervent turns both on
		// at a crash.
		GameObject car = Add ("Car", null, "Player");
		car.AddComponent<Rigidbody> ().isKinematic = true;
		car.rigidbody.useGravity = false;
		car.AddComponent<BoxCollider> ();
		car.AddComponent<CarControl> ();
		car.AddComponent<ObjColliderEvent> ();
		car.AddComponent<CheckCollideDirection> ();
		car.AddComponent<testTRI> ();
		// Made as a root so that it starts active (Trigger deactivates objects given a parent),
		// then moved under the car, where it stays active along with it.
		GameObject range = Trigger ("MagnetRange", "Untagged");
		range.transform.parent = car.transform;
		range.AddComponent<goldsMove> ();

		CameraCenter camera = Add<CameraCenter> ("Main Camera", null);
		camera.transform.position = new Vector3 (0, 3, -8);
		camera.dis = -8;

		GameObject ui = Add ("UI Root");
		UIEvent uiEvent = ui.AddComponent<UIEvent> ();
		uiEvent._TargetCar = car.transform;
		// Twelve panels, all inactive at first. UIEvent addresses them by index, so each name
		// below belongs to its slot; only the garage [2] and the first gift [11] start visible.
		uiEvent.UI_arr = Enumerable.Range (0, 12).Select (i => Add ("Panel" + i, ui, "Untagged", false)).ToArray ();
		GameObject garage = uiEvent.UI_arr[2];
		garage.name = "Panel_Garage";
		garage.SetActive (true);
		// UIEvent.Start looks up exactly Sprite_Gold/Label_GoldNum and CarIcon under the garage,
		// so these names and this nesting are needed before the first frame.
		Add<UILabel> ("Label_GoldNum", Add ("Sprite_Gold", garage));
		Add<UISprite> ("CarIcon", garage);
		GameObject hud = uiEvent.UI_arr[3];
		hud.name = "Panel_HUD";
		uiEvent.UI_arr[7].name = "Panel_BuyCoins";
		uiEvent.UI_arr[8].name = "Panel_BuyAllCars";
		uiEvent.UI_arr[9].name = "Panel_BuyAllProps";
		uiEvent.UI_arr[10].name = "Panel_Resurrection";
		GameObject gift = uiEvent.UI_arr[11];
		gift.name = "Panel_FirstGift";
		gift.SetActive (true);
		GameObject background = Add ("Background", gift);
		Add<UISprite> ("CarIcon", background);
		Add<UILabel> ("CarLabel", background);

		ui.AddComponent<UIBuyCoins> ();
		ui.AddComponent<UIBuyGiftPackage> ();
		ui.AddComponent<AndroidSDK> ();
		UIAchievement achievement = ui.AddComponent<UIAchievement> ();
		achievement._Achievement = Add ("Achievement", ui);
		TweenPosition tween = achievement._Achievement.AddComponent<TweenPosition> ();
		// The popup rests at from, (0, 300, 0); the stub tween's Play jumps straight to to, and
		// PlayReverse jumps back.
		tween.from = tween.transform.position = new Vector3 (0, 300, 0);
		tween.to = new Vector3 (0, 200, 0);
		foreach (string label in new[] { "Label_Title", "Label_Info", "Label_Gold" })
			Add<UILabel> (label, achievement._Achievement);
		UIHUD uiHud = ui.AddComponent<UIHUD> ();
		uiHud._LabelCoins = Add<UILabel> ("Label_Coins", hud);
		uiHud._LabelRevive = Add<UILabel> ("Label_Revive", hud);
		// The magnet icon starts hidden; UIHUD.showMagnet shows it, and JoyEvent hides it when the
		// magnet time runs out or on Reset.
		uiHud._Magnet = Add ("Sprite_Magnet", hud, "Untagged", false);
		uiHud._Magnet.AddComponent<UISprite> ().spriteName = "magnet";
		ui.AddComponent<gameOverData> ().gameOverPage = Add ("Panel_GameOver", ui, "Untagged", false);
		httptest version = ui.AddComponent<httptest> ();
		// The version check goes to a server on this machine at Main's port; the stub WWW makes a
		// real HTTP GET.
		version.myurl = "http://127.0.0.1:" + versionServerPort + "/GameCenter/checkVersion?gameId=10101&channelName=default";
		version.txt = Add<UILabel> ("Label_Version", ui);

		Trigger ("BothRoadTrigger", "BothRoad");
		Trigger ("AreaTrigger", "area");
		Trigger ("Npc", "npc").transform.position = new Vector3 (0, 0, 20);
		Add<texiao> ("Effect", null).gameObject.AddComponent<Renderer> ();
		Add<sencetest> ("SceneLoader", null);
		Add<print> ("Print", null);
		Autobothobjinsence auto = Add<Autobothobjinsence> ("Autobothobjinsence", null);
		// Find sees only active objects, so BothRoadTrigger has to be an active root, which
		// Trigger makes it when no parent is given.
		auto.obj = GameObject.Find ("BothRoadTrigger");
		auto.wantBothNum = 3;
		auto.obj2objDistance = 2500;
		// In the first frame every active behaviour gets Start (UIEvent.Start sets SelectCar and
		// fills the garage), then FixedUpdate, then Update.
		Engine.Frame ();
	}

	public static void Do (string line)
	{
		// Empty words are dropped, so extra spaces do no harm and a blank line selects the empty
		// case.
		string[] w = line.Split (new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		int n;
		switch (w.Length == 0 ? "" : w[0]) {
		case "run":
			// run 1.5 gives Math.Round (1.5 / 0.02) = 75 frames. A missing second word or one that
			// is not a number throws.
			Engine.Run (float.Parse (w[1]));
			break;
		case "tap":
			// Goes to every behaviour on UI Root. A third word that parses as an int goes as an
			// int, any other word as a string, and no third word as null; for example, tap
			// useDollars 2 calls UIEvent.useDollars (2).
			GameObject.Find ("UI Root").SendMessage (w[1], w.Length < 3 ? null : int.TryParse (w[2], out n) ? (object)n : w[2]);
			break;
		case "enter":
			Contact (w, "OnTriggerEnter");
			break;
		case "exit":
			Contact (w, "OnTriggerExit");
			break;
		case "hit":
			Contact (w, "OnCollisionEnter");
			break;
		case "steer":
			// The value holds until the next steer; CarControl reads it in every FixedUpdate.
			Input.axes["Horizontal"] = float.Parse (w[1]);
			break;
		case "show":
			Show ();
			break;
		case "":
			break;
		default:
			Console.WriteLine ("commands: run SECONDS, tap METHOD [ARG], enter|exit|hit TAG [OBJECT], steer -1|0|1, show");
			break;
		}
	}

	// OBJECT (default the car) meets the first active object with that tag; both get the message.
	static void Contact (string[] w, string message)
	{
		// self is found by name among active objects. other is the first active object, in
		// creation order, with the tag and a collider, so inactive templates never match.
		GameObject self = GameObject.Find (w.Length > 2 ? w[2] : "Car");
		GameObject other = Engine.objects.Find (o => o.activeInHierarchy && o.tag == w[1] && o.collider != null);
		if (self == null || other == null) {
			Console.WriteLine ("nothing tagged " + w[1] + " to meet");
			return;
		}
		// Collision messages get a Collision holding the other side's collider, and trigger
		// messages get the collider itself; each side delivers it to all of its behaviours that
		// declare the method.
		Engine.Message (self, null, message, message == "OnCollisionEnter" ? (object)new Collision { collider = other.collider } : other.collider);
		Engine.Message (other, null, message, message == "OnCollisionEnter" ? (object)new Collision { collider = self.collider } : self.collider);
	}

	static void Show ()
	{
		// Needs Build to have run, since it reads the static instances and the named objects.
		Console.WriteLine ("state " + GameState.m_currentState + ", money " + Gameinfo.m_gameinfo.LoadMoney ());
		Console.WriteLine ("car " + GameObject.Find ("Car").transform.position + ", camera " + GameObject.Find ("Main Camera").transform.position);
		OBJBuild build = OBJBuild.m_roadbuild;
		Console.WriteLine ("road " + string.Join (" ", build.roadArr_main.Concat (build.road500M).Concat (build.roadArr_assistant).Select (t => t.gameObject.name + t.position)));
		// Lists only active objects, so labels and sprites on hidden panels are left out.
		GameObject[] active = Engine.objects.Where (o => o.activeInHierarchy).ToArray ();
		Console.WriteLine ("panels " + string.Join (" ", active.Where (o => o.name.StartsWith ("Panel")).Select (o => o.name)));
		foreach (GameObject o in active) {
			if (o.GetComponent<UILabel> () != null)
				Console.WriteLine ("label " + o.name + ": " + o.GetComponent<UILabel> ().text);
			if (o.GetComponent<UISprite> () != null)
				Console.WriteLine ("sprite " + o.name + ": " + o.GetComponent<UISprite> ().spriteName);
		}
	}
}

// A plain stand-in for the Unity engine: its frame loop (the stand-in's own, not Unity API).
// A frame is 0.02 s: Start before a behaviour's first frame, then FixedUpdate, Update, the due
// Invokes and coroutines, then the due destroys. Only active objects run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject> ();
		public static float time;
		static List<Pending> pending = new List<Pending> ();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>> ();

		class Pending
		{
			public MonoBehaviour owner;
			public string method;
			public IEnumerator routine;
			public float due;
			public object wait;
		}

		public static void Reset ()
		{
			objects.Clear ();
			pending.Clear ();
			destroys.Clear ();
			Input.axes.Clear ();
			time = 0;
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Time.deltaTime); i > 0; i--)
				Frame ();
		}

		public static void Frame ()
		{
			// Time.deltaTime is fixed at 0.02 here and FixedUpdate runs exactly once per frame; in
			// Unity, both depend on real frame timing.
			time += Time.deltaTime;
			Phase (null);
			Phase ("FixedUpdate");
			Phase ("Update");
			foreach (Pending p in pending.ToArray ()) {
				if (!p.owner.gameObject.activeInHierarchy) {
					pending.Remove (p);
					continue;
				}
				if (p.wait is WWW)
					((WWW)p.wait).Wait ();
				if (time < p.due || (p.wait is WWW && !((WWW)p.wait).isDone) || (p.wait is AsyncOperation && !((AsyncOperation)p.wait).isDone))
					continue;
				pending.Remove (p);
				if (p.method != null)
					Message (p.owner.gameObject, p.owner, p.method, null);
				else
					Step (p.owner, p.routine);
			}
			foreach (KeyValuePair<Object, float> d in destroys.ToArray ()) {
				if (d.Value > time)
					continue;
				destroys.Remove (d);
				if (d.Key is GameObject)
					Remove ((GameObject)d.Key);
				else
					((Component)d.Key).gameObject.components.Remove ((Component)d.Key);
			}
		}

		static void Phase (string message)
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null || !go.activeInHierarchy)
						continue;
					if (!b.started) {
						b.started = true;
						Message (go, b, "Start", null);
					}
					if (message != null)
						Message (go, b, message, null);
				}
		}

		static void Remove (GameObject go)
		{
			// Unlike Unity, a destroyed object is only deactivated and dropped from the list: it
			// gets no OnDestroy, and old references to it do not compare equal to null.
			go.SetActive (false);
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Remove (child.gameObject);
		}

		internal static void Destroy (Object obj, float t)
		{
			destroys.Add (new KeyValuePair<Object, float> (obj, time + t));
		}

		internal static void Wait (MonoBehaviour owner, string method, IEnumerator routine, float seconds)
		{
			pending.Add (new Pending { owner = owner, method = method, routine = routine, due = time + seconds, wait = routine == null ? null : routine.Current });
		}

		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (routine.MoveNext ())
				Wait (owner, null, routine, routine.Current is WaitForSeconds ? ((WaitForSeconds)routine.Current).seconds : 0.001f);
		}

		// Calls a message by name, private or public, with or without its one argument, on one
		// behaviour or (only == null) on every behaviour of the object, as Unity does.
		public static bool Message (GameObject go, Component only, string name, object arg)
		{
			bool found = false;
			foreach (Component c in go.components.ToArray ()) {
				if (!(c is MonoBehaviour) || (only != null && c != only))
					continue;
				MethodInfo m = c.GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m == null)
					continue;
				found = true;
				try {
					m.Invoke (c, m.GetParameters ().Length == 0 ? null : new object[] { arg });
				} catch (TargetInvocationException e) {
					Debug.Log (e.InnerException);
				}
			}
			return found;
		}

		internal static Component Attach (GameObject go, Type type)
		{
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = go;
			go.components.Add (c);
			return c;
		}

		// Copies the object with its children and its components' fields; references into the
		// copied hierarchy point at the copies. Each copied behaviour is then woken.
		internal static GameObject Clone (GameObject original)
		{
			Dictionary<object, object> map = new Dictionary<object, object> ();
			GameObject copy = Copy (original, null, map);
			foreach (KeyValuePair<object, object> pair in map) {
				if (pair.Key is Transform) {
					Transform from = (Transform)pair.Key, to = (Transform)pair.Value;
					to.position = from.position;
					to.rotation = from.rotation;
					to.localScale = from.localScale;
				} else if (pair.Key is Component) {
					for (Type t = pair.Key.GetType (); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							object v = f.GetValue (pair.Key);
							f.SetValue (pair.Value, v != null && map.ContainsKey (v) ? map[v] : v);
						}
				}
			}
			// Every copy's Awake runs here, even when its object is inactive; Unity waits until
			// the object becomes active.
			foreach (object c in map.Values)
				if (c is MonoBehaviour)
					Message (((Component)c).gameObject, (Component)c, "Awake", null);
			return copy;
		}

		static GameObject Copy (GameObject original, Transform parent, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject (original.name) { tag = original.tag };
			copy.SetActive (original.activeSelf);
			copy.transform.parent = parent;
			map[original] = copy;
			map[original.transform] = copy.transform;
			foreach (Component c in original.components)
				if (!(c is Transform))
					map[c] = Attach (copy, c.GetType ());
			foreach (Transform child in original.transform.children)
				Copy (child.gameObject, copy.transform, map);
			return copy;
		}
	}
}

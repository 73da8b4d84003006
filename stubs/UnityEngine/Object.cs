// A plain stand-in for the Unity engine: objects, components and transforms, only the members
// that the game's scripts call. The frame loop is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj, float t = 0)
		{
			Engine.Destroy (obj, t);
		}

		public static void DestroyObject (Object obj, float t = 0)
		{
			Engine.Destroy (obj, t);
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Clone ((GameObject)original);
			copy.name += "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			// Unity keeps the original's active state, so a copy of an inactive object stays
			// inactive; this stub always activates the copy.
			copy.SetActive (true);
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }

		public void SetActive (bool value)
		{
			// Only sets the flag: no OnEnable or OnDisable is sent, as Unity would send.
			active = value;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		public T AddComponent<T> () where T : Component
		{
			T c = (T)Engine.Attach (this, typeof(T));
			Engine.Message (this, c, "Awake", null);
			return c;
		}

		public void SendMessage (string methodName, object value = null)
		{
			if (!Engine.Message (this, null, methodName, value))
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			return Engine.objects.Find (o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Engine.objects.Find (o => o.activeInHierarchy && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Collider collider { get { return gameObject.collider; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void Invoke (string methodName, float time)
		{
			Engine.Wait (this, methodName, null, time);
		}

		public void StartCoroutine (IEnumerator routine)
		{
			Engine.Step (this, routine);
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class Transform : Component
	{
		/// <summary>
		/// Position is a plain field here; unlike in Unity, moving a parent does not move its
		/// children.
		/// </summary>
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation = Quaternion.identity;
		internal List<Transform> children = new List<Transform> ();
		Transform _parent;

		public Transform parent {
			get { return _parent; }
			set {
				if (_parent != null)
					_parent.children.Remove (this);
				_parent = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 TransformDirection (Vector3 direction)
		{
			return rotation * direction;
		}

		public void Rotate (Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler (eulerAngles);
			rotation = relativeTo == Space.Self ? rotation * q : q * rotation;
		}

		public Transform Find (string name)
		{
			Transform t = this;
			foreach (string part in name.Split ('/')) {
				t = t.children.Find (c => c.gameObject.name == part);
				if (t == null)
					return null;
			}
			return t;
		}

		public Transform FindChild (string name)
		{
			return Find (name);
		}
	}
}

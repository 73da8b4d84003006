// A plain stand-in for the Unity engine: maths, physics, rendering, sound, input, storage and
// web types, only the members that the game's scripts call.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
	public enum Space { World, Self }

	public class HideInInspector : Attribute { }

	public class AnimationCurve { }

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public override string ToString ()
		{
			return string.Format ("({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		// Unity turns about z, then x, then y.
		public static Quaternion Euler (Vector3 e)
		{
			return Axis (0, 1, 0, e.y) * Axis (1, 0, 0, e.x) * Axis (0, 0, 1, e.z);
		}

		static Quaternion Axis (float x, float y, float z, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (x * s, y * s, z * s, (float)Math.Cos (half));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
				a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Quaternion r = q * new Quaternion (v.x, v.y, v.z, 0) * new Quaternion (-q.x, -q.y, -q.z, q.w);
			return new Vector3 (r.x, r.y, r.z);
		}
	}

	public static class Mathf
	{
		public static float Atan (float f) { return (float)Math.Atan (f); }
		public static float Abs (float f) { return Math.Abs (f); }

		// The critically damped spring that Unity documents, with no speed limit.
		public static float SmoothDamp (float current, float target, ref float currentVelocity, float smoothTime)
		{
			float dt = Time.deltaTime, omega = 2 / smoothTime, x = omega * dt;
			float exp = 1 / (1 + x + 0.48f * x * x + 0.235f * x * x * x);
			float change = current - target, temp = (currentVelocity + omega * change) * dt;
			currentVelocity = (currentVelocity - omega * temp) * exp;
			float output = target + (change + temp) * exp;
			if (target - current > 0 == output > target) {
				currentVelocity = 0;
				return target;
			}
			return output;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) { return random.Next (min, max); }
		/// <summary>
		/// The maximum is never returned, whereas Unity's float Range can return it.
		/// </summary>
		public static float Range (float min, float max) { return min + (float)random.NextDouble () * (max - min); }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Time
	{
		/// <summary>
		/// Fixed at 0.02; in Unity it is the real duration of the last frame.
		/// </summary>
		public static float deltaTime { get { return 0.02f; } }
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName)
		{
			float v;
			// An axis that was never set gives 0; Unity throws for an axis that is not set up.
			return axes.TryGetValue (axisName, out v) ? v : 0;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only and lost when the process ends, whereas Unity saves PlayerPrefs to
		/// persistent storage.
		/// </summary>
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key, int defaultValue = 0)
		{
			int v;
			return ints.TryGetValue (key, out v) ? v : defaultValue;
		}

		public static void SetInt (string key, int value) { ints[key] = value; }
		public static void DeleteAll () { ints.Clear (); }
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider { }

	public class Rigidbody : Component
	{
		/// <summary>
		/// Fields only: nothing moves or falls here, whatever useGravity or isKinematic say.
		/// </summary>
		public float mass = 1;
		public bool useGravity = true;
		public bool isKinematic;
	}

	public class Collision
	{
		public Collider collider;
	}

	public struct RaycastHit
	{
		public Collider collider;
	}

	public static class Physics
	{
		// Each collider counts as the point at its object's position; those inside the starting
		// sphere are passed over, as Unity does.
		public static bool SphereCast (Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit ();
			float best = float.MaxValue;
			foreach (GameObject go in Engine.objects) {
				Vector3 d = go.transform.position - origin;
				float along = d.x * direction.x + d.y * direction.y + d.z * direction.z;
				if (go.collider == null || !go.activeInHierarchy || d.magnitude <= radius || along < 0 || along > maxDistance + radius
					|| (d - direction * along).magnitude > radius || along >= best)
					continue;
				best = along;
				hitInfo.collider = go.collider;
			}
			return hitInfo.collider != null;
		}
	}

	public class Material
	{
		public Vector2 mainTextureScale, mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class AudioSource : Component
	{
		public bool isPlaying;

		public void Play ()
		{
			// Plays no sound: it only sets the flag and logs the object's name.
			isPlaying = true;
			Debug.Log ("plays " + gameObject.name);
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}

	public static class Application
	{
		public static AsyncOperation LoadLevelAsync (int index)
		{
			Debug.Log ("LoadLevelAsync " + index);
			// Loads no scene and reports done at once.
			return new AsyncOperation { isDone = true };
		}

		public static void OpenURL (string url)
		{
			// Opens nothing; it only logs the address.
			Debug.Log ("OpenURL " + url);
		}
	}

	// A real HTTP GET.
	public class WWW
	{
		static HttpClient client = new HttpClient ();
		Task<string> request;

		public WWW (string url)
		{
			request = client.GetStringAsync (url);
		}

		public bool isDone { get { return request.IsCompleted; } }
		public string error { get { return request.IsFaulted ? request.Exception.GetBaseException ().Message : null; } }
		public string text { get { return request.IsCompletedSuccessfully ? request.Result : ""; } }
		public float progress { get { return isDone ? 1 : 0; } }

		// A frame that waits for the answer lasts at most its 0.02 s.
		internal void Wait ()
		{
			Task.WaitAny (new Task[] { request }, 20);
		}
	}
}

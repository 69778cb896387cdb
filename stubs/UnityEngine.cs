// Stand-in for the Unity engine, for src/ and Program.cs.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour
	{
		public static List<GameObject> spawned = new ();
		public GameObject gameObject = new ();
		public List<object> components = new ();
		public Action invokes;
		internal Transform transform => gameObject.transform;
		public T GetComponent<T>() => (T)components.Find (c => c is T);
		/// <summary>
		/// Only this object's own method is called, by reflection, and a missing name throws;
		/// Unity's SendMessage reaches every script on the GameObject and only logs an error.
		/// </summary>
		public void SendMessage(string name, params object[] args) => GetType ().GetMethod (name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke (this, args);
		public void Invoke(string name, float time) => InvokeRepeating (name, time, float.PositiveInfinity);

		public void InvokeRepeating(string name, float time, float rate)
		{
			float due = Time.time + time;
			invokes += () =>
			{
				if (Time.time < due)
					return;
				due += rate;
				SendMessage (name);
			};
		}

		internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			// Only the tag and position are copied and rotation is ignored, unlike Unity, which
			// clones the whole object.
			spawned.Add (new GameObject { tag = original.tag, transform = { position = position } });
			return spawned[^1];
		}
	}

	public class GameObject
	{
		internal Transform transform = new ();
		public string tag;
		public bool CompareTag(string tag) => this.tag == tag;
	}

	class Transform
	{
		public Vector3 position = new (0, 0, 0);
		public void Translate(Vector3 v) => Translate (v.x, v.y, v.z);
		public void Translate(float x, float y, float z) => position = new (position.x + x, position.y + y, position.z + z);
	}

	record Vector3(float x, float y, float z)
	{
		public static Vector3 up = new (0, 1, 0);
		public static Vector3 operator *(Vector3 v, float f) => new (v.x * f, v.y * f, v.z * f);
	}

	record Vector2(float x, float y) : Vector3 (x, y, 0);
	class Quaternion { public static Quaternion identity = new (); }
	public class Sprite { }
	class SpriteRenderer : MonoBehaviour { public Sprite sprite; }
	class Collision2D { public GameObject gameObject; }
	class Camera : MonoBehaviour { public static Camera main; }
	class HideInInspector : Attribute { }
	static class SleepTimeout { public const int NeverSleep = -1; }
	static class Time { public static float timeScale = 1, deltaTime, time; }
	static class Input { public static Vector3 acceleration = new (0, 0, 0); }
	static class Screen { public static int sleepTimeout; }
	static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }
	static class Random { public static float Range(float min, float max) => float.Lerp (min, max, System.Random.Shared.NextSingle ()); }

	static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new ();
		public static int GetInt(string key) => ints.GetValueOrDefault (key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text; }
}

namespace UnityEngine.SceneManagement
{
	record Scene(string name);

	static class SceneManager
	{
		public static int active;
		public static int? next;
		public static void LoadScene(int index) => next = index;
		public static void LoadScene(string name) => LoadScene (int.Parse (name));
		public static Scene GetActiveScene() => new (active.ToString ());
	}
}

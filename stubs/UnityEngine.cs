// Stand-in for Unity's engine (not Unity): only the members that src/ and play/ call.
// GUI.DrawTexture stands for the renderer, Application for the browser and the level loader.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static List<Object> made = new List<Object> ();
		public string name;

		public Object ()
		{
			made.Add (this);
		}

		public static Object FindObjectOfType (Type type)
		{
			return made.FindLast (type.IsInstanceOfType);
		}

		/// <summary>
		/// An object is false here only when null; in Unity a destroyed object also compares false.
		/// </summary>
		public static implicit operator bool (Object o)
		{
			return o != null;
		}
	}

	public class GameObject : Object
	{
		/// <summary>
		/// tag starts as null in this stub, where Unity's default is "Untagged".
		/// </summary>
		public string tag;
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// A method found on no component is skipped silently here; Unity's SendMessage by default
		/// logs an error when nothing receives it.
		/// </summary>
		public void SendMessage (string method, object value = null)
		{
			foreach (Component component in components)
			{
				MethodInfo m = component.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke (component, m.GetParameters ().Length == 0 ? null : new [] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component { }
	public class MonoBehaviour : Behaviour { }
	public class Collider : Component { }
	public class Texture2D : Object { }
	public class GUISkin : Object { }

	public class Transform
	{
		public Vector3 position;
		public Vector3 forward = new Vector3 (0, 0, 1);
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public float magnitude { get { return (float)Math.Sqrt (Dot (this, this)); } }
		public Vector3 normalized { get { float m = magnitude; return new Vector3 (x / m, y / m, z / m); } }

		public static float Dot (Vector3 a, Vector3 b)
		{
			return a.x * b.x + a.y * b.y + a.z * b.z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// A plain static field here, set by Level; Unity's Camera.main is a read-only property
		/// that finds the enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main;
		public float aspect;
		public Rect pixelRect;

		// Orthographic, one world unit a pixel, the camera's position at the screen's centre.
		public Vector3 WorldToScreenPoint (Vector3 p)
		{
			return new Vector3 (Screen.width / 2 + p.x - transform.position.x, Screen.height / 2 + p.y - transform.position.y, p.z - transform.position.z);
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		static Rect group;

		public static void BeginGroup (Rect r)
		{
			group = r;
		}

		public static void EndGroup ()
		{
			group = new Rect ();
		}

		public static void DrawTexture (Rect r, Texture2D image)
		{
			Console.WriteLine ("DrawTexture {0} {1} {2} {3}", group.x + r.x, group.y + r.y, r.width, r.height);
		}
	}

	public static class Screen
	{
		public static int width = 1920, height = 1080;
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static void SetInt (string key, int value)
		{
			ints[key] = value;
		}

		public static int GetInt (string key)
		{
			return ints.GetValueOrDefault (key);
		}

		public static void DeleteAll ()
		{
			ints.Clear ();
		}
	}

	public static class Application
	{
		public static bool isLoadingLevel;

		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}

		public static void LoadLevel (int index)
		{
			Console.WriteLine ("LoadLevel " + index);
			isLoadingLevel = true;
		}
	}

	public class Animation : Behaviour
	{
		public string playing;

		public void CrossFade (string clip)
		{
			playing = clip;
		}
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}
}

// Stand-in for the Unity engine's scripting API (UnityEngine): a plain replacement that lets the game's
// scripts run under dotnet, with only the members that src/, the example and the tests call. Not Unity.
// The player loop that drives it is in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal virtual bool Alive { get { return true; } }

		public static implicit operator bool(Object o) { return o != null && o.Alive; }

		// Destroys a GameObject with its children at the end of the frame.
		public static void Destroy(Object o) { if (o is GameObject g) Host.destroying.Add(g); }

		public static void DontDestroyOnLoad(Object o)
		{
			var g = o as GameObject ?? ((Component)o).gameObject;
			g.transform.root.gameObject.kept = true;
		}

		// Copies the object and its children with their components; references into the copied tree
		// point at the copies.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var map = new Dictionary<Object, Object>();
			var copy = Copy((GameObject)original, null, map);
			copy.name += "(Clone)";
			// The clone is always made active, whereas Unity keeps the clone of an inactive
			// original inactive.
			copy.activeSelf = true;
			copy.transform.position = position;
			foreach (var pair in map)
				if (pair.Key is Component k && !(k is Transform))
					foreach (var f in k.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
						f.SetValue(pair.Value, MapValue(f.GetValue(k), map));
			foreach (var c in map.Values.OfType<Component>().ToList()) Host.Awake(c);
			return copy;
		}

		static GameObject Copy(GameObject g, Transform parent, Dictionary<Object, Object> map)
		{
			var c = new GameObject(g.name) { tag = g.tag, activeSelf = g.activeSelf };
			map[g] = c;
			map[g.transform] = c.transform;
			c.transform.parent = parent;
			c.transform.localPosition = g.transform.localPosition;
			c.transform.localScale = g.transform.localScale;
			c.transform.eulerAngles = g.transform.eulerAngles;
			foreach (var k in g.components.Where(k => !(k is Transform)))
			{
				var n = (Component)Activator.CreateInstance(k.GetType());
				n.gameObject = c;
				c.components.Add(n);
				map[k] = n;
			}
			foreach (Transform t in g.transform) Copy(t.gameObject, c.transform, map);
			return c;
		}

		static object MapValue(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out var m) ? m : o;
			if (!(v is Object[] a)) return v;
			var r = (Object[])a.Clone();
			for (int i = 0; i < r.Length; i++) r[i] = (Object)MapValue(a[i], map);
			return r;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; internal set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed, kept, hidden;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Host.objects.Add(this);
		}

		internal override bool Alive { get { return !destroyed; } }

		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Unlike Unity, switching activity runs no OnEnable, OnDisable or Awake.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (!components.Any(r.type.IsInstanceOfType)) AddComponent(r.type);
			var c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			Host.Awake(c);
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// Calls every component method of that name on an active object, as Unity does.
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy || Host.Send(this, methodName, value) == 0)
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			return Host.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy && !g.hidden);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;

		internal override bool Alive { get { return gameObject; } }

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value = null) { gameObject.SendMessage(methodName, value); }
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) { Console.WriteLine(message); }
	}

	public class Transform : Component, IEnumerable
	{
		Transform up;
		readonly List<Transform> children = new List<Transform>();
		/// <summary>
		/// Rotation and scale are stored but never affect children: a child's position is just the
		/// parent's plus its local offset, unlike Unity.
		/// </summary>
		public Vector3 localPosition, eulerAngles, localScale = Vector3.one;

		public Vector3 position
		{
			get { return up == null ? localPosition : up.position + localPosition; }
			set { localPosition = up == null ? value : value - up.position; }
		}

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return up; }
			set
			{
				var p = position;
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
				position = p;
			}
		}

		public Transform root { get { return up == null ? this : up.root; } }

		public void Translate(float x, float y, float z) { position += new Vector3(x, y, z); }

		public Transform FindChild(string name) { return children.FirstOrDefault(c => c.gameObject.name == name); }

		public IEnumerator GetEnumerator() { return children.ToList().GetEnumerator(); }
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 operator *(Vector2 a, float f) { return new Vector2(a.x * f, a.y * f); }

		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }

		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }

		public static float Distance(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }

		public override string ToString() { return $"({x:0.##}, {y:0.##}, {z:0.##})"; }
	}

	public struct Quaternion
	{
		public static Quaternion identity { get { return new Quaternion(); } }
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;

		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction; }
	}

	public struct RaycastHit
	{
		public Transform transform;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type type;

		public RequireComponent(Type type) { this.type = type; }
	}

	// A box of this size, centred on the transform's position.
	public class Collider : Component
	{
		public Vector3 size;
	}

	public class BoxCollider : Collider { }

	public class BoxCollider2D : Collider { }

	public static class Physics
	{
		// Hits the nearest active 3D box under the ray, which looks along +z.
		public static bool Raycast(Ray ray, out RaycastHit hit)
		{
			var c = Host.Under(ray.origin, true);
			hit = new RaycastHit { transform = c ? c.transform : null };
			return c;
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// The first active object with a Camera counts as main, with no check of the MainCamera
		/// tag that Unity uses.
		/// </summary>
		public static Camera main { get { return Host.objects.Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c); } }
		public static Camera mainCamera { get { return main; } }

		// A screen point is the world point seen there, one unit to one unit, with the camera at the centre.
		public Vector3 ScreenToWorldPoint(Vector3 p) { return transform.position + p; }

		public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position + p, new Vector3(0, 0, 1)); }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended }

	public enum KeyCode { M, R, S }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// The finger is the mouse and the one touch, as on a phone; the host sets it.
	public static class Input
	{
		internal static TouchPhase? finger;
		internal static KeyCode? key;
		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// The button number is ignored; every button reports the one finger, unlike Unity.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return finger == TouchPhase.Began; }
		public static bool GetMouseButton(int button) { return finger != null && finger != TouchPhase.Ended; }
		public static bool GetMouseButtonUp(int button) { return finger == TouchPhase.Ended; }
		public static Touch[] touches { get { return finger == null ? new Touch[0] : new[] { new Touch { position = mousePosition, phase = finger.Value } }; } }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetKeyDown(KeyCode k) { return key == k; }
	}

	public static class GUI
	{
		// What was drawn this frame, for the renderer's stand-in.
		public static readonly List<(string text, Rect rect)> drawn = new List<(string, Rect)>();

		public static bool Button(Rect rect, string text)
		{
			drawn.Add((text, rect));
			return Input.GetMouseButtonDown(0) && rect.Contains(Input.mousePosition);
		}
	}

	public class GUITexture : Component
	{
		public Rect pixelInset;

		public bool HitTest(Vector3 p) { return pixelInset.Contains(p); }
	}

	public static class Time
	{
		/// <summary>
		/// Game time moves a fixed 0.02 s per frame, so 50 frames make one second whatever the real
		/// time, unlike Unity.
		/// </summary>
		public static float time { get { return (float)(Host.frame * 0.02); } }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
	}

	public class AudioSource : Component
	{
		public bool mute, isPlaying;

		/// <summary>
		/// Play only sets isPlaying, which then stays true, unlike Unity, where it turns false when
		/// the clip ends; no sound is made.
		/// </summary>
		public void Play() { isPlaying = true; }
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text;
		public int fontSize;
	}

	// Saved as "key = value" lines in PlayerPrefs.txt in the working folder, read back at the first call.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> values;

		static Dictionary<string, string> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (var pair in File.ReadAllLines(file).Select(l => l.Split('=', 2)).Where(p => p.Length == 2))
						values[pair[0].Trim()] = pair[1].Trim();
				return values;
			}
		}

		internal static void Forget() { values = null; }

		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static int GetInt(string key) { return int.TryParse(GetString(key), out var i) ? i : 0; }
		public static string GetString(string key) { return Values.TryGetValue(key, out var v) ? v : ""; }
		public static void SetInt(string key, int value) { Values[key] = value.ToString(); }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static void Save() { File.WriteAllLines(file, Values.Select(p => p.Key + " = " + p.Value)); }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		// Loads at the end of the frame.
		public static void LoadLevel(string name) { Host.loading = name; }

		// The phone's browser.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}
}

// Stand-in for the Unity player loop (part of the Unity stand-in): holds the scene, runs the frames,
// the physics step and the finger, takes the scene builders by name and resets everything for a test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> destroying = new List<GameObject>();
		internal static string loading;
		internal static int frame;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static Collider pressed;

		public static IEnumerable<GameObject> Roots { get { return objects.Where(g => g.transform.parent == null && !g.hidden).ToList(); } }

		// Calls a message method of any access with zero or one parameter; a script's exception is logged.
		internal static bool Call(Component c, string name, object value = null)
		{
			var key = (c.GetType(), name);
			if (!methods.TryGetValue(key, out var m))
				methods[key] = m = c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return false;
			var p = m.GetParameters();
			try
			{
				m.Invoke(c, p.Length == 0 ? null : new[] { value == null || p[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, p[0].ParameterType) });
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		// Awake and OnEnable run when a component is added or copied onto an active object.
		internal static void Awake(Component c)
		{
			if (c.gameObject.activeInHierarchy) { Call(c, "Awake"); Call(c, "OnEnable"); }
		}

		internal static int Send(GameObject g, string name, object value = null)
		{
			return g.components.ToList().Count(c => Call(c, name, value));
		}

		static List<Component> Live() { return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList(); }

		static void Each(string name) { foreach (var c in Live().Where(c => c.started)) Call(c, name); }

		// The nearest active collider whose box holds the point's x and y.
		internal static Collider Under(Vector3 p, bool solid)
		{
			return Live().OfType<Collider>()
				.Where(c => (!solid || c is BoxCollider) && Math.Abs(p.x - c.transform.position.x) <= c.size.x / 2 && Math.Abs(p.y - c.transform.position.y) <= c.size.y / 2)
				.OrderBy(c => c.transform.position.z).FirstOrDefault();
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 d = a.transform.position - b.transform.position, s = (a.size + b.size) * 0.5f;
			return Math.Abs(d.x) < s.x && Math.Abs(d.y) < s.y && Math.Abs(d.z) < s.z;
		}

		// Sends OnTriggerEnter / OnTriggerExit to both sides when two 3D boxes of different roots start or
		// stop overlapping.
		static void Step()
		{
			var boxes = Live().OfType<BoxCollider>().ToList();
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes[i].transform.root != boxes[j].transform.root && Overlap(boxes[i], boxes[j])) now.Add((boxes[i], boxes[j]));
			// Unlike Unity, which sends trigger messages only when a trigger collider and a
			// rigidbody are involved, any two overlapping 3D boxes get them here.
			foreach (var (a, b) in now.Where(p => !touching.Contains(p))) { Send(a.gameObject, "OnTriggerEnter", b); Send(b.gameObject, "OnTriggerEnter", a); }
			foreach (var (a, b) in touching.Where(p => !now.Contains(p) && p.Item1 && p.Item2)) { Send(a.gameObject, "OnTriggerExit", b); Send(b.gameObject, "OnTriggerExit", a); }
			touching = now;
		}

		public static void Frame()
		{
			frame++;
			foreach (var c in Live().Where(c => !c.started)) { c.started = true; Call(c, "Start"); }
			// FixedUpdate runs exactly once per frame, unlike Unity, where a frame may run it
			// several times or not at all.
			Each("FixedUpdate");
			Step();
			if (Input.GetMouseButtonDown(0))
			{
				pressed = Under(Camera.main.ScreenToWorldPoint(Input.mousePosition), false);
				if (pressed) Send(pressed.gameObject, "OnMouseDown");
			}
			else if (Input.GetMouseButton(0) && pressed) Send(pressed.gameObject, "OnMouseDrag");
			Each("Update");
			GUI.drawn.Clear();
			Each("OnGUI");
			foreach (var g in destroying.ToList()) Remove(g);
			destroying.Clear();
			if (loading != null) { var name = loading; loading = null; Load(name); }
		}

		static void Remove(GameObject g)
		{
			if (g.destroyed) return;
			foreach (Transform t in g.transform) Remove(t.gameObject);
			if (g.activeInHierarchy) foreach (var c in g.components) Call(c, "OnDisable");
			g.destroyed = true;
			objects.Remove(g);
			g.transform.parent = null;
		}

		// Clears the scene but for kept objects and runs the builder of that scene.
		public static void Load(string scene)
		{
			foreach (var g in objects.Where(g => g.transform.parent == null && !g.kept).ToList()) Remove(g);
			Application.loadedLevelName = scene;
			if (Scenes.TryGetValue(scene, out var build)) build();
			else Console.WriteLine("Level '" + scene + "' couldn't be loaded");
		}

		public static void Reset()
		{
			foreach (var g in objects.Where(g => g.transform.parent == null).ToList()) Remove(g);
			destroying.Clear();
			touching.Clear();
			loading = null;
			frame = 0;
			pressed = null;
			Input.finger = null;
			Input.key = null;
			PlayerPrefs.Forget();
			GUI.drawn.Clear();
		}

		/// <summary>
		/// Frames are a fixed 0.02 s of game time, not real time as in Unity, so "wait 1" runs 50
		/// frames and "wait 0.01" rounds to none.
		/// </summary>
		public static void Wait(float seconds) { for (int i = (int)Math.Round(seconds / 0.02); i > 0; i--) Frame(); }

		static void Finger(TouchPhase phase, float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.finger = phase;
			Frame();
			Input.finger = phase == TouchPhase.Ended ? (TouchPhase?)null : TouchPhase.Stationary;
		}

		public static void Down(float x, float y) { Finger(TouchPhase.Began, x, y); }
		public static void Move(float x, float y) { Finger(TouchPhase.Moved, x, y); }
		public static void Up() { Finger(TouchPhase.Ended, Input.mousePosition.x, Input.mousePosition.y); }
		public static void Click(float x, float y) { Down(x, y); Up(); }

		public static void Key(KeyCode key)
		{
			Input.key = key;
			Frame();
			Input.key = null;
		}
	}
}

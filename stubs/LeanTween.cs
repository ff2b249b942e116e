// Replacement for the LeanTween tweening library: own code written from the calls in src/, not LeanTween
// itself. Tweens a rect's size, or an object's scale, rotation or position, on a hidden object's Update
// with Time.time; linear by default, punch swings out by the given amount and back to where it began.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, punch }

public class LTRect
{
	float x, y, width, height;

	public LTRect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

	public Rect rect { get { return new Rect(x, y, width, height); } }

	internal Vector3 size
	{
		get { return new Vector3(width, height, 0); }
		set { width = value.x; height = value.y; }
	}
}

public class LTDescr
{
	internal Vector3 from, to;
	internal float start, time;
	internal Action<Vector3> set;
	LeanTweenType ease;

	public LTDescr setEase(LeanTweenType type)
	{
		ease = type;
		return this;
	}

	// Sets the value for now; true once the tween is done.
	internal bool Step()
	{
		float t = Math.Min((Time.time - start) / time, 1f);
		if (ease == LeanTweenType.punch) set(t < 1f ? from + to * (float)Math.Sin(Math.PI * t) : from);
		else set(Vector3.Lerp(from, to, t));
		return t >= 1f;
	}
}

public class LeanTween : MonoBehaviour
{
	static LeanTween runner;
	readonly List<LTDescr> tweens = new List<LTDescr>();

	void Update() { tweens.RemoveAll(d => d.Step()); }

	static LTDescr Add(Vector3 from, Vector3 to, float time, Action<Vector3> set)
	{
		if (!runner)
		{
			var g = new GameObject("LeanTween") { hidden = true };
			DontDestroyOnLoad(g);
			runner = g.AddComponent<LeanTween>();
		}
		var d = new LTDescr { from = from, to = to, time = time, start = Time.time, set = set };
		runner.tweens.Add(d);
		return d;
	}

	public static LTDescr scale(LTRect r, Vector2 to, float time) { return Add(r.size, to, time, v => r.size = v); }
	public static LTDescr scale(GameObject g, Vector3 to, float time) { return Add(g.transform.localScale, to, time, v => g.transform.localScale = v); }
	public static LTDescr rotate(GameObject g, Vector3 to, float time) { return Add(g.transform.eulerAngles, to, time, v => g.transform.eulerAngles = v); }
	public static LTDescr move(GameObject g, Vector3 to, float time) { return Add(g.transform.position, to, time, v => g.transform.position = v); }
}

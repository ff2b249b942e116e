// The start: `dotnet run --project example [SCENE]` builds SCENE (default InMenu) on the Unity stand-in and
// reads commands, one a line, until input ends (see README.md).
using System;
using System.Globalization;
using UnityEngine;

Scenes.Start(args.Length > 0 ? args[0] : "InMenu");
string line;
while ((line = Console.ReadLine()) != null)
{
	// Splitting on spaces with empty entries removed lets repeated spaces pass, and a blank line
	// gives no words and is skipped.
	var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (w.Length == 0) continue;
	// Invariant culture makes "1.5" parse the same in any locale; a missing or bad number throws,
	// and the catch below reports it.
	float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
	try
	{
		switch (w[0])
		{
			case "click": Host.Click(F(1), F(2)); break;
			case "down": Host.Down(F(1), F(2)); break;
			case "move": Host.Move(F(1), F(2)); break;
			case "up": Host.Up(); break;
			case "key": Host.Key(Enum.Parse<KeyCode>(w[1], true)); break;
			case "wait": Host.Wait(F(1)); break;
			case "send":
				object arg = null;
				// A fourth word that parses as a number reaches the receiver as a float, any other
				// word as a string; with only three words the message carries null.
				if (w.Length > 3) arg = float.TryParse(w[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : w[3];
				// Find gives null when no active, visible object has that name, and the call then
				// throws into the catch.
				GameObject.Find(w[1]).SendMessage(w[2], arg);
				break;
			case "spawn": Scenes.Spawn(w[1]); break;
			case "show": Show(); break;
			default: Console.WriteLine("unknown command " + w[0]); break;
		}
	}
	catch (Exception e)
	{
		Console.WriteLine("cannot " + line + ": " + e.Message);
	}
}

// The renderer's stand-in: a line per active object, then the GUI buttons drawn.
static void Show()
{
	foreach (var g in Host.Roots) ShowObject(g.transform, "");
	foreach (var (text, r) in GUI.drawn) Console.WriteLine($"button \"{text}\" at ({r.x:0.##}, {r.y:0.##}) {r.width:0.##} x {r.height:0.##}");
}

static void ShowObject(Transform t, string path)
{
	var g = t.gameObject;
	// An inactive object is skipped together with its whole subtree.
	if (!g.activeSelf) return;
	path += g.name;
	var s = path + " " + t.position;
	// Scale and rotation are compared as printed text, so only values that differ at two decimals
	// are shown.
	if (t.localScale.ToString() != "(1, 1, 1)") s += " scale " + t.localScale;
	if (t.eulerAngles.ToString() != "(0, 0, 0)") s += " rotation " + t.eulerAngles;
	var text = g.GetComponent<TextMesh>();
	if (text) s += $" text \"{text.text}\" size {text.fontSize}";
	var sprite = g.GetComponent<SpriteRenderer>();
	if (sprite) s += $" alpha {sprite.color.a:0.##}";
	var audio = g.GetComponent<AudioSource>();
	if (audio) s += (audio.mute ? " muted" : " sound on") + (audio.isPlaying ? " playing" : "");
	Console.WriteLine(s);
	// Child paths join names with "/", as in "UI/Bar/Pause".
	foreach (Transform c in t) ShowObject(c, path + "/");
}

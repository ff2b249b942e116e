using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh engine, no saved settings, and reads what the game printed.
public abstract class Game
{
	protected readonly StringWriter printed = new StringWriter();

	protected Game()
	{
		Host.Reset();
		File.Delete("PlayerPrefs.txt");
		Console.SetOut(printed);
	}

	protected static void Saved(string prefs) { File.WriteAllText("PlayerPrefs.txt", prefs); }

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static T Get<T>(string name) { return Find(name).GetComponent<T>(); }

	protected int Printed(string line) { return printed.ToString().Split(Environment.NewLine).Count(l => l == line); }
}

// The game's scenes as its scene files would hold them, built on the Unity stand-in (a child's place is
// relative to its parent; two sizes make a 2D box, three a 3D box).
using System.Linq;
using UnityEngine;

public static class Scenes
{
	// Registers the builders, loads the scene and runs its first frame.
	public static void Start(string scene)
	{
		Host.Scenes["InMenu"] = InMenu;
		Host.Scenes["InSelect"] = InSelect;
		// Every name from InGame01 to InGame99 builds the same InGame scene; the "00" format pads
		// the number, so i = 7 gives "InGame07".
		for (int i = 1; i < 100; i++) Host.Scenes["InGame" + i.ToString("00")] = InGame;
		Host.Load(scene);
		Host.Frame();
	}

	// Instantiates the template NAME from the scene's inactive Prefabs object at its place.
	public static GameObject Spawn(string name)
	{
		// First throws when the scene has no root named Prefabs, and a template name missing from
		// it leaves t null, so the next line throws.
		var t = Host.Roots.First(g => g.name == "Prefabs").transform.FindChild(name);
		// The copy appears at the template's world position and, unlike the template under the
		// inactive Prefabs, is active, so its scripts run.
		return (GameObject)Object.Instantiate(t.gameObject, t.position, Quaternion.identity);
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		var g = new GameObject(name);
		// The parent is set before the place so that x, y and z end up relative to the parent;
		// setting the parent afterwards would keep them as a world position.
		g.transform.parent = parent ? parent.transform : null;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// 2D boxes only catch clicks; Host uses 3D boxes alone for trigger overlaps and raycasts.
	/// </summary>
	static GameObject Box(GameObject g, float width, float height)
	{
		g.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return g;
	}

	static GameObject Box(GameObject g, float width, float height, float depth)
	{
		g.AddComponent<BoxCollider>().size = new Vector3(width, height, depth);
		return g;
	}

	static GameObject Prefabs()
	{
		var prefabs = Make("Prefabs");
		prefabs.SetActive(false);
		return prefabs;
	}

	static void InMenu()
	{
		// The camera sits at z -10 and a click maps to the camera's position plus the screen
		// point, so x and y equal world x and y: "click 0 -3" lands in the 4 by 2 Play box.
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		Box(Make("Play", 0, -3), 4, 2).AddComponent<ControlLoadLVL>().lvLoad = "InSelect";
		var sound = Box(Make("Sound", -4, -8), 2, 2);
		sound.AddComponent<AudioSource>();
		// AddComponent runs Awake at once, so a field set after it, like upSound here, is first
		// seen from Start on.
		sound.AddComponent<ControlSound>().upSound = Make("SoundOn", parent: sound);
		Box(Make("Rate", 0, -8), 2, 2).AddComponent<ClickRateController>();
		Box(Make("More", 4, -8), 2, 2).AddComponent<ClickMoreController>();
		var admob = Make("Admob");
		admob.AddComponent<AdMobPlugin>();
		admob.AddComponent<ControlAdmob>();
		Make("Tween").AddComponent<MenuSimpleCSharp>();
		Make("Punch", 0, 6).AddComponent<PunchTester>();
	}

	static void InSelect()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		var music = Make("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioController>();
		var map = Box(Make("Map"), 20, 100);
		map.AddComponent<DragMap>();
		var manager = Make("ManagerController");
		// The names double as the level each marker loads. Markers sit at z -1 inside the map's 20
		// by 100 box; when both hold a point the lower z wins, so a click at (0, -8) picks
		// InGame01, not the map.
		var levels = new[] { ("InGame01", 0f, -8f), ("InGame02", 3f, -3f), ("InGame03", -3f, 2f) }.Select(l =>
		{
			var marker = Box(Make(l.Item1, l.Item2, l.Item3, -1, map), 2, 2);
			var c = marker.AddComponent<MenuLevelController>();
			c.level = marker.name;
			c.manager = manager;
			c.inComp = Make("Lock", parent: marker);
			c.comp = Make("Done", parent: marker);
			return marker;
		}).ToArray();
		var prefabs = Prefabs();
		var table = Make("MissionTable", parent: prefabs);
		table.AddComponent<MissionTableController>();
		Box(Make("PlayMission", 2, -3, -2, table), 3, 2).AddComponent<ClickPlayMission>();
		Box(Make("BackMission", -2, -3, -2, table), 3, 2).AddComponent<ClickBackMission>();
		var m = manager.AddComponent<ManagementInSelect>();
		m.player = Make("Token", parent: prefabs);
		m.missionTable = table;
		m.mapObject = map;
		m.levels = levels;
		m.speed = 2;
	}

	static void InGame()
	{
		Make("Main Camera", 0, 0, -10).AddComponent<Camera>();
		var manager = Make("GameManager");
		manager.AddComponent<ManagementController>();
		manager.AddComponent<DragObject>();
		// Each piece is its own root with no collider, and only its child Move box takes part in
		// overlaps; 4 units apart, the 1.5-wide boxes of neighbouring pieces do not touch.
		foreach (var (name, x, y) in new[] { ("Red1", -4f, 0f), ("Red2", 0f, 0f), ("Red3", 4f, 0f), ("Blue1", 0f, 4f) })
		{
			var piece = Make(name, x, y);
			piece.tag = name.StartsWith("Red") ? "red" : "blue";
			var move = Box(Make("Move", parent: piece), 1.5f, 1.5f, 1);
			move.tag = "move";
			move.AddComponent<ActionMoveObject>();
		}
		var level = Make("Level", 0, 10);
		level.AddComponent<TextMesh>();
		level.AddComponent<LevelControl>().numberLevel = 12;
		var music = Make("Music");
		music.AddComponent<AudioSource>();
		music.AddComponent<AudioControllerInLevel>();
		var ui = Make("UI", 0, 0, -5);
		// Bar and UI put Pause at world (7, 11, -5).
		var pause = Box(Make("Pause", 7, 11, 0, Make("Bar", parent: ui)), 2, 2);
		pause.AddComponent<ClickPauseController>().upBttn = Make("Up", parent: pause);
		var panel = Make("GameManagerPanel", parent: ui);
		panel.AddComponent<GameManager>();
		panel.AddComponent<AudioSource>();
		var menu = Make("MenuPause", -25, 0, 0, ui);
		menu.AddComponent<MenuPauseControl>().buttonPause = pause;
		Box(Make("Resume", 0, -3, 0, menu), 4, 1.5f).AddComponent<ClickResumeController>();
		Box(Make("Retry", 0, -5, 0, menu), 4, 1.5f).AddComponent<ClickRetryController>();
		Box(Make("Menu", 0, -7, 0, menu), 4, 1.5f).AddComponent<ClickToSceneController>();
		var help = Make("Help");
		help.AddComponent<TouchButton>();
		var helpBox = Make("HelpBox", 0, -6);
		help.AddComponent<TouchHelp>().c = helpBox;
		helpBox.AddComponent<BoxHelperController>();
		var arrow = Make("Arrow", parent: helpBox).AddComponent<ControlArrowHelp>();
		arrow.speed = 0.05f;
		arrow.rangerMove = 1;
		// The gems are 0.8 apart, under the 1 of their boxes and the 1.5 of their Feel boxes, so
		// the first frame's step sends OnTriggerEnter between each gem and the other gem and its
		// Feel.
		foreach (var (name, x) in new[] { ("Gem1", -6f), ("Gem2", -5.2f) })
		{
			var gem = Box(Make(name, x, -10), 1, 1, 1);
			gem.tag = "gem";
			var owner = gem.AddComponent<GemController>();
			Box(Make("Feel", parent: gem), 1.5f, 1.5f, 1).AddComponent<FeelController>().owner = owner;
		}
		var prefabs = Prefabs();
		var bolt = Make("Bolt", parent: prefabs);
		bolt.AddComponent<SpriteRenderer>();
		var firework = Make("Firework", parent: prefabs);
		firework.AddComponent<SpriteRenderer>();
		// The bolt lies outside the Lightning tree, so a spawned Lightning keeps pointing at the
		// inactive template bolt, not a copy.
		Make("Lightning", parent: prefabs).AddComponent<CallLightningEffect>().LightThunder = bolt;
		var combo = Make("Combo", -12, 5, 0, prefabs);
		combo.AddComponent<TextMesh>().text = "Combo";
		combo.AddComponent<AudioSource>();
		combo.AddComponent<ControlFxMoveCombo>();
		combo.AddComponent<ControlFXSoundCombo>();
		var complete = Make("Complete", 0, 0, -3, prefabs);
		complete.AddComponent<AudioSource>();
		var control = complete.AddComponent<ControlCompleteGame>();
		// The stars and StarEnd lie inside Complete's tree, so a spawned Complete points at its
		// own copies, while effectStart still points at the template firework.
		control.star = new[] { Make("Star1", -3, 3, 0, complete), Make("Star2", 0, 3, 0, complete), Make("Star3", 3, 3, 0, complete) };
		control.effectStart = firework;
		var score = Make("Score", parent: complete);
		score.AddComponent<TextMesh>().text = "1250";
		score.AddComponent<ControlFontScore>();
		var fall = Make("FallingStar", 0, 12, 0, complete).AddComponent<ActionStarFall>();
		fall.endPoint = Make("StarEnd", 0, 5, 0, complete);
		fall.speed = -0.5f;
		var next = Make("Continue", 0, -5, 0, complete);
		next.AddComponent<SpriteRenderer>();
		next.AddComponent<ChangeOpacity>();
	}
}

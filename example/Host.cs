// The host: does Unity's part for the game. It builds the scenes from the table in Scenes.cs, runs
// frames of 1/30 s, feeds taps, drags and keys as a phone's screen would, and shows the screen as
// text. No game logic lives here.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Each Step advances the game by this much time, so "wait S" runs S divided by it, rounded,
	/// frames: "wait 1" gives Math.Round(1 / 0.0333) = 30 frames.
	/// </summary>
	const float FrameTime = 1f / 30;

	public Host(string scene = "Splash")
	{
		// With the invariant culture, float.Parse and ToString use a dot on any machine, so "wait
		// 0.5" and "X Y" points parse alike and look prints dots.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset();
		// The scene table hooks are set before anything is built, and the persistent objects are
		// made before the first scene is loaded; the Step after LoadLevel runs one frame before
		// the first command is read.
		Engine.SceneNames = Scenes.Names;
		Engine.BuildScene = Scenes.Build;
		Engine.Build(Scenes.BuildPersistent);
		Application.LoadLevel(scene);
		Step();
	}

	public void Run(TextReader input)
	{
		for (string line; (line = input.ReadLine()) != null;)
		{
			// Only ArgumentException is reported, and then reading goes on; Point, Hit, Inspect
			// and unknown commands throw it. A FormatException from "wait" with no number is not
			// caught here and ends Run.
			try { Do(line); }
			catch (ArgumentException e) { Say(e.Message); }
		}
	}

	/// <summary>Carries out one command line: tap, down, move, up, key, keydown, keyup, hit, wait, look, prefs.</summary>
	public void Do(string line)
	{
		// The line splits into at most two words, so a name with spaces stays whole: "hit truck1
		// Cube1" gives the command "hit" and the rest "truck1 Cube1".
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
			case "": break;
			// Press and release each get their own frame, so scripts see the button go down and
			// come up in separate frames.
			case "tap": Input.Press(Point(rest)); Step(); Input.Release(); Step(); break;
			case "down": Input.Press(Point(rest)); Step(); break;
			case "move":
				Vector3 from = Input.mousePosition, to = Point(rest);
				// The pointer moves in five equal steps, one frame each, from where it is: from
				// (0,0) to (100,50) it passes (20,10), (40,20), (60,30), (80,40), (100,50).
				for (int i = 1; i <= 5; i++) { Input.Move(Vector3.Lerp(from, to, i / 5f)); Step(); }
				break;
			case "up": Input.Release(); Step(); break;
			case "key": Input.KeyDown(rest); Step(); Input.KeyUp(rest); Step(); break;
			case "keydown": Input.KeyDown(rest); Step(); break;
			case "keyup": Input.KeyUp(rest); Step(); break;
			case "hit": Hit(rest); break;
			case "wait":
				// Times under half a frame give no frames: "wait 0.01" rounds 0.3 to 0.
				for (int n = (int)Math.Round(float.Parse(rest) / FrameTime); n > 0; n--) Step();
				break;
			case "look": if (rest == "") Look(); else Inspect(rest); break;
			case "prefs":
				foreach (var pref in PlayerPrefs.values) Say(pref.Key + " = " + pref.Value + " (" + pref.Value.GetType().Name + ")");
				break;
			default: throw new ArgumentException("unknown command: " + line);
		}
	}

	static void Step() => Engine.Frame(FrameTime);
	static void Say(string text) => Engine.Out.WriteLine(text);

	/// <summary>
	/// A GUITexture is kept if its object is active, it is enabled and its screen rect overlaps the
	/// screen at least partly, so pages parked off screen are left out.
	/// </summary>
	static GUITexture[] Showing() => Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.guiTexture)
		.Where(g => g && g.enabled && g.GetScreenRect().xMax > 0 && g.GetScreenRect().yMax > 0 && g.GetScreenRect().x < Screen.width && g.GetScreenRect().y < Screen.height)
		.ToArray();

	/// <summary>A screen point (origin bottom left): "X Y", or the middle of the showing GUITexture, collider or GUI button of that name.</summary>
	static Vector2 Point(string what)
	{
		string[] xy = what.Split(' ');
		// Two numbers are always taken as coordinates. After that the lookup goes to a showing
		// GUITexture, then an active collider with a screen rect of nonzero width, then a drawn
		// GUI button matched by its text.
		if (xy.Length == 2 && float.TryParse(xy[0], out float x) && float.TryParse(xy[1], out float y)) return new Vector2(x, y);
		GUITexture gui = Showing().FirstOrDefault(g => g.name == what);
		if (gui) return gui.GetScreenRect().center;
		Collider collider = Engine.objects.Where(o => o.activeInHierarchy && o.name == what).Select(o => o.GetComponent<Collider>()).FirstOrDefault(c => c && c.screenRect.width > 0);
		if (collider) return collider.screenRect.center;
		var button = GUI.drawn.FirstOrDefault(d => d.kind == "button" && d.text == what);
		// A default entry has a null kind, so a null kind means no button matched.
		if (button.kind != null) return button.rect.center;
		throw new ArgumentException("nothing named " + what + " on screen");
	}

	/// <summary>"hit A B": A touches B; B's trigger collider makes it OnTriggerEnter, else OnCollisionEnter.</summary>
	static void Hit(string names)
	{
		// The cut is at the last space, so only the first name may hold spaces: "Blast Prefab
		// Cube1" gives a = "Blast Prefab" and b = "Cube1".
		int cut = names.LastIndexOf(' ');
		GameObject a = cut < 0 ? null : GameObject.Find(names.Substring(0, cut)), b = cut < 0 ? null : GameObject.Find(names.Substring(cut + 1));
		if (!a || !b) throw new ArgumentException("hit needs two active objects: " + names);
		Collider trigger = b.GetComponent<Collider>();
		if (trigger && trigger.isTrigger) a.SendMessage("OnTriggerEnter", trigger);
		else a.SendMessage("OnCollisionEnter", new Collision { gameObject = b });
		Step();
	}

	static void Look()
	{
		Say("scene " + Application.loadedLevelName + "  time " + Time.time.ToString("0.##") + "  timeScale " + Time.timeScale + "  volume " + AudioListener.volume);
		foreach (GUITexture g in Showing())
			Say("  gui " + g.name + " " + g.GetScreenRect() + " texture " + (g.texture ? g.texture.name : "none") + " alpha " + g.color.a.ToString("0.##"));
		foreach (var d in GUI.drawn) Say("  " + d.kind + " \"" + d.text + "\" " + d.rect);
		foreach (GameObject body in Engine.objects.Where(o => o.activeInHierarchy && o.rigidbody)) Say("  body " + body.name + " at " + body.transform.position);
	}

	/// <summary>"look NAME": the object and each component's fields and properties, static ones included; or a class's statics.</summary>
	static void Inspect(string name)
	{
		// OrderBy puts active objects first, because false sorts before true, and it keeps list
		// order among equals, so an active object beats an inactive one of the same name.
		GameObject o = Engine.objects.OrderBy(x => !x.activeInHierarchy).FirstOrDefault(x => x.name == name);
		if (o is null)
		{
			// The fallback is the first loaded type with that simple name; with a null target,
			// Members shows only its statics.
			Type type = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes()).FirstOrDefault(t => t.Name == name);
			if (type == null) throw new ArgumentException("nothing named " + name);
			Members(type, null);
			return;
		}
		Say(o.name + " active " + o.activeInHierarchy + " position " + o.transform.position);
		foreach (Component c in o.components)
		{
			Say("  " + c.GetType().Name);
			Members(c.GetType(), c);
		}
	}

	static void Members(Type type, object target)
	{
		// DeclaredOnly, together with the walk up the base types, lists each class's own members
		// once. The walk stops at Component, Behaviour, MonoBehaviour or object.
		BindingFlags flags = BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | (target == null ? 0 : BindingFlags.Instance);
		for (Type t = type; t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
		{
			// Fields whose names start with '<', such as auto-property backing fields, are
			// skipped; the matching properties show those values.
			foreach (FieldInfo f in t.GetFields(flags).Where(f => !f.Name.StartsWith("<")))
				Say("    " + f.Name + " = " + Show(() => f.GetValue(target)));
			// Only public properties that have a getter and no index parameters are read, since an
			// indexer needs arguments.
			foreach (PropertyInfo p in t.GetProperties(flags & ~BindingFlags.NonPublic).Where(p => p.GetMethod != null && p.GetIndexParameters().Length == 0))
				Say("    " + p.Name + " = " + Show(() => p.GetValue(target)));
		}
	}

	static string Show(Func<object> get)
	{
		// A getter that throws comes back as TargetInvocationException, and the inner type is
		// printed in its place, so one failing property does not stop the listing.
		try { return Show(get()); }
		catch (TargetInvocationException e) { return "(" + e.InnerException.GetType().Name + ")"; }
	}

	/// <summary>
	/// Case order matters: a string is matched before IEnumerable, so it is not listed as
	/// characters. Destroyed Unity objects print "null". Nested collections recurse, for example
	/// "[1, [2, 3]]".
	/// </summary>
	static string Show(object v) => v switch
	{
		null => "null",
		UnityEngine.Object u => u ? u.name : "null",
		string s => "\"" + s + "\"",
		IEnumerable e => "[" + string.Join(", ", e.Cast<object>().Select(Show)) + "]",
		_ => v.ToString(),
	};
}

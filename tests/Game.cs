using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine stand-in is one world per process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The game started through the host, as `dotnet run --project example -- SCENE` starts it, with
/// what it prints kept. The game's statics are set back to a fresh start's values first.
/// </summary>
class Game
{
	readonly StringWriter printed = new StringWriter();
	readonly Host host;

	public Game(string scene = "Splash", string settings = null, float clock = 90)
	{
		Engine.Out = printed;
		Environment.SetEnvironmentVariable("GAME_SETTINGS", settings);
		selectlevel.kkcurrentlevel = 1;
		selectlevel.kklevelname = "LEVEL1";
		selectlevel.goodscount = selectlevel.maxgoods[0];
		selectlevel.kkmaxtime = clock;
		selectedBikeData.selectedbike = "truck1";
		newsmoothfollow.kktotalTime = 1;
		JControlledCar.started = JControlledCar.finshpointnogoods = GSConfig.isSignG = false;
		JControlledCar.camview = 1;
		GUI_MenuScript.showedtimes = gameConfigs.adMobsCount = 0;
		gameConfigs.adshowenAt = -120;
		gameConfigs.AdmobReady = false;
		gameConfigs.rateClcikedOnce = gameConfigs.promoteClickOnce = false;
		gameConfigs.resetAll();
		multi.angle = steering.angle = 0;
		SelectCar.clickCount = 0;
		host = new Host(scene);
	}

	public Game Do(params string[] lines)
	{
		foreach (string line in lines) host.Do(line);
		return this;
	}

	/// <summary>Loads a scene as the game's own LoadLevel does, and lets it run a second.</summary>
	public Game Load(string scene)
	{
		Application.LoadLevel(scene);
		return Do("wait 1");
	}

	public string Scene => Application.loadedLevelName;
	public string Printed => printed.ToString();
	public int Count(string text) => Regex.Matches(Printed, Regex.Escape(text)).Count;

	public static GameObject Obj(string name) => Engine.objects.OrderBy(o => !o.activeInHierarchy).FirstOrDefault(o => o.name == name);

	/// <summary>The object's GUITexture shows whole on the screen.</summary>
	public static bool OnScreen(string name)
	{
		GameObject o = Obj(name);
		Rect r = o.guiTexture.GetScreenRect();
		return o.activeInHierarchy && r.x >= 0 && r.y >= 0 && r.xMax <= Screen.width && r.yMax <= Screen.height;
	}

	/// <summary>A settings file: the shipped one with some text replaced.</summary>
	public static string Settings(params (string from, string to)[] changes)
	{
		string xml = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.xml"));
		foreach (var (from, to) in changes)
		{
			Assert.Contains(from, xml);
			xml = xml.Replace(from, to);
		}
		string path = Path.GetTempFileName();
		File.WriteAllText(path, xml);
		return path;
	}
}

// Stands in for Unity's scene files, which are not in the project: for each scene, the objects that
// its scripts find or are handed, with parents, places and GUITexture sizes. One object a line:
//   NAME [in=PARENT] [at=X,Y,Z] [gui=W,H] [scale=X,Y,Z] [col=X,Y,W,H,DIST] [trigger] [off] [Type ...] [field=value ...]
// '+' in a name stands for a space. gui= gives a GUITexture sized by its inset (scale 0, placed by its
// viewport position); col= a collider shown at that screen rect (what a tap's ray hits); trigger a
// trigger collider; Type adds that component; field=value sets a field of the line's last component
// (an object's name or a number). Public fields left empty are then wired to the objects named like
// them (arrays to NAME1, NAME2 ...); a texture, font or style with none is a blank placeholder.
// Buttons of the page that shows first are on screen and apart; pages that slide in later start off
// screen on the axis that their script moves.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

static class Scenes
{
	public static readonly string[] Names =
	{
		"Splash", "MenuScene", "Loading", "LEVEL1", "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "LEVEL6", "LEVEL7",
		"LEVEL8", "LEVEL9", "LEVEL10", "levelcomplete", "levelfail", "GameWin", "menu", "levelselectionpage",
		"settingsnew", "Store", "SelectCar", "Controls",
	};

	const string Persistent = "GameConfigs LoadXML gameConfigs GSConfig WebViewTest Analytics Facebook_Temp";

	static readonly Dictionary<string, string> Table = new Dictionary<string, string>
	{
		["Splash"] = @"
			Main+Camera Camera
			Splash ImageLoaderDaldalor",
		["MenuScene"] = @"
			MyGameCam at=0,5,-10 Camera
			Pos_CamAt_Menu at=0,5,-10
			Pos_CamAt_Start at=0,4,-8
			Pos_CamAt_TruckSel at=2,3,-6
			Pos_CamAt_TruckSel2 at=-2,3,-6
			Sound_Btn AudioSource
			Title_Game at=-1.5,.6 gui=512,260
			Btn_Store at=.02,-.5 gui=124,116
			Btn_Set at=.14,-.5 gui=124,116
			Btn_Play at=.43,-.5 gui=168,162
			Btn_Mg at=.62,-.5 gui=124,116
			Btn_Lb at=.74,-.5 gui=124,116
			Btn_Ach at=.86,-.5 gui=124,116
			Title_Set at=-.5,.8 gui=508,116
			Panel_Set at=.15,1.5 gui=911,466
			Lable_Set at=-.5,.75 gui=508,116
			DaldaLor at=.35,-.5 gui=452,153
			Btn_Home_Set at=-.5,.2 gui=124,116
			Btn_Mg_Set at=1.5,.2 gui=124,116
			Btn_Sound_Set at=1.5,.45 gui=124,116
			Panel_Store at=.15,2 gui=911,466
			Ttl_Store at=-.5,.8 gui=508,116
			Panel_NoAds at=.3,1.5 gui=911,466
			Btn_Buy_NoAdds in=Panel_NoAds gui=226,52
			Panel_UnLckAllTrucks at=.1,-.5 gui=911,466
			Btn_Buy_UnLckAllLevels in=Panel_UnLckAllTrucks gui=226,52
			Panel_UnLckAlLvlsnTrucks at=.55,-.5 gui=911,466
			Btn_Buy_UnLckLvlnTrucks in=Panel_UnLckAlLvlsnTrucks gui=226,52
			Btn_Home_Store at=1.5,.05 gui=124,116
			Panel_LevelSel at=2,.2 gui=911,466
			Ttl_LevelSelect at=-.5,.8 gui=508,116
			Btn_Back_LvlSel at=-.5,.05 gui=104,102
			Ttl_TruckSel at=-.5,.85 gui=508,116
			Btn_BackTs at=-.5,.45 gui=104,102
			Btn_NextTs at=1.5,.45 gui=104,102
			Btn_HomeTs at=-.5,.05 gui=104,102
			SelectTrucksPopUp at=.1,.92 gui=1024,45
			TrucksPopUp at=.25,.85 gui=632,48
			TruckLock at=.47,.45 gui=67,76
			Truck1 col=440,250,400,300 carRevolveAnim y=1
			Truck2 col=440,250,400,300 carRevolveAnim y=1
			Truck3 col=440,250,400,300 carRevolveAnim y=1
			Truck4 col=440,250,400,300 carRevolveAnim y=1
			Truck5 col=440,250,400,300 carRevolveAnim y=1
			Menu GUI_MenuScript",
		["Loading"] = @"
			Main+Camera Camera
			Image gui=640,400 FullScreen
			Loader Loading",
		["levelcomplete"] = @"
			Main+Camera Camera
			Bg gui=1280,800
			Ttle_LvlCmplt at=.3,.8 gui=508,116
			Panle_LvlCmplt at=.15,.2 gui=911,466
			Lable_Score at=.35,.35 gui=336,233
			Btn_Home at=.05,.05 gui=104,102
			Btn_Replay at=.2,.05 gui=104,102
			Btn_Next at=.35,.05 gui=104,102
			Btn_Mg at=.5,.05 gui=104,102
			Btn_Lb at=.62,.05 gui=104,102
			Btn_Achv at=.74,.05 gui=104,102
			Btn_Fb at=.86,.05 gui=176,100
			Sound_Btn AudioSource
			Sound_Bg AudioSource
			LevelComplete GUI_LevelCmpltd Levelcomplete",
		["levelfail"] = @"
			Main+Camera Camera
			BG gui=1280,800
			title at=.315,1.2 gui=640,120
			timeup at=-1,.5,2 gui=600,150
			nogoods at=-1,.5,2 gui=600,150
			levelfailed at=-1,.5,2 gui=600,150
			glassbreak at=.24,-1 gui=700,400
			home at=.1,-.5 gui=104,102
			replay at=.4,-.5 gui=104,102
			mgames at=.72,-.5 gui=104,102
			LevelFail levelfail",
		["GameWin"] = @"
			Main+Camera Camera
			Btn_Play at=.45,.1 gui=104,102
			GameWin GUI_GameWin",
		["menu"] = @"
			Main+Camera Camera
			menu_bg gui=1280,800
			menu_hillclimb at=-1,.85 gui=400,100
			menu_transport at=-1,.64 gui=400,100
			menu_3d at=1.5,.53 gui=200,100 scale=.2,.2,1
			newStart at=-1,.47 gui=200,80
			SettingsBtn at=-1,.35 gui=200,80
			moregames at=-1,.22 gui=200,80
			storebtn at=-1,.1 gui=200,80
			lBoard at=1.5,.01 gui=100,100
			Achivements at=1.5,.015 gui=100,100
			Google at=1.5,.02 gui=60,60
			Menu menu",
		["levelselectionpage"] = @"
			Main+Camera Camera
			Levels levels",
		["settingsnew"] = @"
			Main+Camera Camera
			settings_bg gui=1280,800",
		["Store"] = @"
			Main+Camera Camera
			Store Store",
		["SelectCar"] = @"
			Main+Camera Camera
			home gui=104,102
			storebtn gui=104,102
			mgames at=.86,.8 gui=142,142
			title gui=508,116
			basecircle carRevolveAnim y=1
			Bikes
			nxt col=1100,600,100,100,5
			prev col=80,600,100,100,5
			Showroom SelectCar",
		// multi reads its local position as GUI pixels and its GUITexture its world one as a
		// viewport place: the parent makes the two the same square.
		["Controls"] = @"
			Main+Camera Camera
			WheelBase at=-447.7,-495.7
			Wheel in=WheelBase at=448,496 gui=128,128 multi
			Drive col=1100,650,100,100
			brake col=950,650,100,100
			Gear col=800,650,100,100
			GDrivee at=.85,.05 gui=106,106
			Gbrake at=.7,.05 gui=106,106
			Ggear at=.55,.05 gui=106,106
			texture at=-1,0 gui=128,128
			Touch multitouch1
			SteeringWheel at=1000,300 steering",
	};

	const string LevelTable = @"
		Main+Camera at=0,5,-10 Camera AudioSource newsmoothfollow
		CubeCamara
		topviewcamera
		standby
		Light
		Blast+Prefab
		Sound_LevalFail AudioSource
		levelfailpage
		levelfailbg in=levelfailpage gui=1280,800
		replay in=levelfailpage gui=104,102
		homebtn in=levelfailpage gui=104,102
		mgamesbtn in=levelfailpage gui=104,102
		pause at=.93,.88 gui=64,64
		PauseScreen GUI_Pause
		Panel_Pause in=PauseScreen at=.09,.1 gui=1044,530
		Btn_Sound in=PauseScreen at=.25,.3 gui=104,102
		Btn_Mg in=PauseScreen at=.4,.3 gui=104,102
		Btn_Home in=PauseScreen at=.55,.3 gui=104,102
		Btn_Reply in=PauseScreen at=.7,.3 gui=104,102
		Btn_Close in=PauseScreen at=.84,.72 gui=72,72
		Controls multitouch
		NewPlayareabtns
		GDrivee in=NewPlayareabtns at=.88,.05 gui=91,178
		Gbrake in=NewPlayareabtns at=.75,.05 gui=128,100
		Gear in=NewPlayareabtns at=.85,.35 gui=64,128 changetexture
		SteeringWheel in=NewPlayareabtns at=160,560 steering
		road_DeadPoint Collider
		Destination Collider
		mine Collider
		stonehitter trigger
		stonehitter1 trigger
		stonehitter2 trigger
		fallingston
		fallingston1
		fallingston2
		Cube1 trigger
		Cube2 trigger
		Cube3 trigger
		Trucks selectedBikeData";

	/// <summary>A level scene: the level's objects (level 1's help too) and one truck for each name the game gives a truck, all hidden until chosen.</summary>
	static string Level(int n)
	{
		StringBuilder level = new StringBuilder(LevelTable);
		if (n == 1) level.Append("\nhelpPop at=.3,.3 gui=500,300");
		foreach (string truck in new[] { "truck1", "truck2", "truck3", "truck3+1", "truck4", "truck5" })
		{
			level.Append($"\n{truck} in=Trucks off JControlledCar Rigidbody\nDriverposition in={truck} at=0,2,0");
			foreach (var (wheel, x, z) in new[] { ("FL", -1, 1.5), ("FR", 1, 1.5), ("RL", -1, -1.5), ("RR", 1, -1.5) })
				level.Append($"\n{truck}_{wheel} in={truck} at={x},0,{z} WheelCollider\n{truck}_wheel{wheel} in={truck} at={x},0,{z} wheelalign corresponding={truck}_{wheel}");
		}
		return level.ToString();
	}

	/// <summary>The menu's level page: ten level buttons, each with its lock, above and below the screen until Play.</summary>
	static string LevelButtons() => string.Concat(Enumerable.Range(1, 10).Select(i =>
		$"\nLevelSel{i} at={0.08 + 0.12 * ((i - 1) % 5) + 0.12},{(i <= 5 ? 1.5 : -0.5)} gui=121,117\nLocks{i} in=LevelSel{i} gui=67,76"));

	public static void BuildPersistent() => Make(Persistent);
	public static void Build(string scene) =>
		Make(scene.StartsWith("LEVEL") ? Level(int.Parse(scene.Substring(5))) : scene == "MenuScene" ? Table[scene] + LevelButtons() : Table[scene]);

	static void Make(string table)
	{
		Dictionary<string, GameObject> made = new Dictionary<string, GameObject>();
		List<(Component, string, string)> settings = new List<(Component, string, string)>();
		foreach (string line in table.Split('\n').Select(l => l.Trim()).Where(l => l != ""))
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			GameObject o = made[Name(words[0])] = new GameObject(Name(words[0]));
			Component last = null;
			foreach (string[] word in words.Skip(1).Select(w => w.Split('=', 2)))
			{
				float[] n = word.Length < 2 ? null : word[1].Split(',').Select(s => float.TryParse(s, out float f) ? f : 0).ToArray();
				switch (word[0])
				{
					case "in": o.transform.SetParent(made[Name(word[1])].transform, false); break;
					case "at": o.transform.localPosition = new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0); break;
					case "scale": o.transform.localScale = new Vector3(n[0], n[1], n[2]); break;
					case "gui":
						GUITexture gui = o.AddComponent<GUITexture>();
						gui.pixelInset = new Rect(0, 0, n[0], n[1]);
						gui.texture = new Texture2D { name = o.name };
						o.transform.localScale = new Vector3(0, 0, 1);
						break;
					case "col":
						Collider c = o.AddComponent<Collider>();
						c.screenRect = new Rect(n[0], n[1], n[2], n[3]);
						if (n.Length > 4) c.distance = n[4];
						break;
					case "trigger": o.AddComponent<Collider>().isTrigger = true; break;
					case "off": o.SetActive(false); break;
					default:
						if (word.Length == 2) settings.Add((last, word[0], word[1]));
						else last = o.AddComponent(word[0]);
						break;
				}
			}
		}
		foreach (var (component, field, value) in settings)
		{
			FieldInfo f = component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			f.SetValue(component, f.FieldType == typeof(float) ? float.Parse(value) : Resolve(f.FieldType, Name(value), made));
		}
		foreach (Component component in made.Values.SelectMany(o => o.components).ToList())
			foreach (FieldInfo f in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (f.DeclaringType.Namespace == "UnityEngine" || f.GetValue(component) != null) continue;
				if (!f.FieldType.IsArray)
				{
					f.SetValue(component, Resolve(f.FieldType, f.Name, made));
					continue;
				}
				GameObject[] named = Enumerable.Range(1, 99).TakeWhile(i => made.ContainsKey(f.Name + i)).Select(i => made[f.Name + i]).ToArray();
				Array items = Array.CreateInstance(f.FieldType.GetElementType(), named.Length);
				for (int i = 0; i < named.Length; i++) items.SetValue(Resolve(f.FieldType.GetElementType(), named[i].name, made), i);
				f.SetValue(component, items);
			}
	}

	static string Name(string word) => word.Replace('+', ' ');

	/// <summary>The object of that name (or its component of the type), else a blank placeholder for art and styles.</summary>
	static object Resolve(Type type, string name, Dictionary<string, GameObject> made)
	{
		if (made.TryGetValue(name, out GameObject o) && (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type)))
			return type == typeof(GameObject) ? o : o.components.FirstOrDefault(type.IsInstanceOfType);
		if (type == typeof(Texture) || type == typeof(Texture2D) || type == typeof(Font))
		{
			UnityEngine.Object art = (UnityEngine.Object)Activator.CreateInstance(type);
			art.name = name;
			return art;
		}
		return type == typeof(GUIStyle) ? new GUIStyle() : null;
	}
}

// The host's part, standing in for the engine's player and the scene files (not written): it holds the
// game's scene list, builds each scene's objects, and turns typed lines into taps, keys, time and contacts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Game
{
	/// <summary>
	/// Scenes are registered in this order, so each one's index in Engine.scenes is the level
	/// number that Application.loadedLevel reports and LoadLevel(int) takes: StartScreen 0,
	/// MainMenu 1, LevelSelect 2, Level 1 is 3 and Level 1 Night is 4.
	/// </summary>
	static Game()
	{
		Scene("StartScreen", StartScreen);
		Scene("MainMenu", MainMenu);
		Scene("LevelSelect", LevelSelectScene, "SelectCar: SelectSedan SelectHummer SelectLamborghini BuyHummer BuyLamborghini SelectHummerH3 SelectLamborghiniDiablo BuyHummerH3 BuyLamborghiniDiablo FreeCoins",
			"SelectMode: SelectDayMode SelectNightMode BuyNightMode", "SelectLevel: SelectNormalLevel SelectReverseLevel BuyReverseLevel",
			"-WatchVideo: Watch NoWatch NoVideo", "-GameRating: GameRate DontRate", "-Loading:");
		string[] levelPanels = { "PauseGameObject: PauseButton", "-PauseMenu: RestartButton MenuButton OptionsButton", "-ResumeGO: ResumeButton",
			"-OffroadGO: Offroad", "-MonsterTruckGO: MonsterTruck", "-DriftRacingTurboGO: DriftRacingTurbo", "Options: OptionsWheel OptionsTouch OptionsTilt OptionsBack",
			"-GameOverMenu: LostRestart LostQuit LostMoreGames", "-TimeLeftText: TimeLeft", "Canvas: CopCars" };
		// Both level scenes share one panel list and differ only in the night flag passed to
		// Level.
		Scene("Level 1", () => Level(false), levelPanels);
		Scene("Level 1 Night", () => Level(true), levelPanels);
	}

	public static void Main(string[] args)
	{
		Run(args.Length > 0 ? args[0] : "StartScreen", ReadLines());
	}

	static IEnumerable<string> ReadLines()
	{
		string line;
		while ((line = Console.ReadLine()) != null)
			yield return line;
	}

	// Loads the first scene, when one is named, then carries out each line until the input ends or the game quits.
	public static void Run(string first, IEnumerable<string> lines)
	{
		if (first != null)
		{
			Engine.quit = false;
			// FindIndex gives -1 for a scene name that is not registered, and Load then throws on
			// scenes[-1].
			Engine.Load(Engine.scenes.FindIndex(s => s.Key == first));
			// Thirty frames at FrameTime 1/60 are half a second of game time, enough for Start and
			// the first updates of the new scene.
			Frames(30);
		}
		foreach (string line in lines)
		{
			// Checked before each line, so input after a quit is never read.
			if (Engine.quit)
				return;
			Do(line);
		}
	}

	static void Do(string line)
	{
		// The first word is the command and the rest is kept whole, so "tap Main Camera" works;
		// pair splits the rest once for the two-object commands, so "enter Vehicle1
		// FinishCheckpoint" gives Vehicle1 and FinishCheckpoint.
		string[] words = line.Trim().Split(' ', 2);
		string rest = words.Length > 1 ? words[1] : "";
		string[] pair = rest.Split(' ', 2);
		GameObject a, b;
		switch (words[0])
		{
			case "tap":
				a = Named(rest);
				GUITexture button = a ? a.GetComponent<GUITexture>() : null;
				if (button == null)
				{
					// Named has already printed a line for a missing object, so this message is
					// only for an object that exists but has no GUITexture.
					if (a)
						Console.WriteLine(rest + " is not a button");
					return;
				}
				// Taps the centre of the button's rectangle; with the layout made in Scene, the
				// third button, n = 2, is hit at (100, 100).
				Rect r = button.pixelInset;
				Engine.Tap(new Vector2(r.x + r.width / 2, r.y + r.height / 2));
				break;
			case "key":
				KeyCode key;
				if (!Enum.TryParse(rest, out key))
				{
					Console.WriteLine("No key " + rest);
					return;
				}
				Engine.Press(key);
				break;
			case "wait":
				// Seconds become frames, so "wait 2" gives 120 frames and then the 30 below;
				// InvariantCulture makes "0.5" parse the same everywhere, and text that is not a
				// number throws.
				Frames((int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.FrameTime));
				break;
			case "collide":
			case "enter":
			case "exit":
				a = Named(pair[0]);
				// The second name is looked up only when the first was found, so a missing object
				// is reported once.
				b = a && pair.Length > 1 ? Named(pair[1]) : null;
				if (!b)
					return;
				if (words[0] == "collide")
					Engine.Collide(a, b);
				else
					Engine.Trigger(a, b, words[0] == "enter" ? "OnTriggerEnter" : "OnTriggerExit");
				break;
			case "look":
				Look(rest);
				break;
			default:
				Console.WriteLine("Unknown command " + words[0]);
				return;
		}
		// Every command that succeeds runs 30 frames, because Frame clears taps and keys at its
		// end; the early returns run none.
		Frames(30);
	}

	static void Frames(int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
			Engine.Frame();
	}

	// The scene's object of that name, else the first with that tag.
	public static GameObject Find(string name)
	{
		// Destroyed objects are removed from Engine.objects at the end of their frame, so they are
		// not found here.
		return Engine.objects.Find(o => o.name == name) ?? Engine.objects.Find(o => o.tag == name);
	}

	static GameObject Named(string name)
	{
		GameObject o = Find(name);
		if (o == null)
			Console.WriteLine("No " + name + " in the scene");
		return o;
	}

	static void Look(string name)
	{
		// With no name, prints the scene name, then each shown button and each shown text with its
		// contents.
		if (name == "")
		{
			Console.WriteLine(Engine.scenes[Application.loadedLevel].Key);
			foreach (GameObject o in Engine.objects)
			{
				GUITexture g = o.GetComponent<GUITexture>();
				Text t = o.GetComponent<Text>();
				// activeInHierarchy leaves out objects under a hidden panel.
				if (o.activeInHierarchy && g != null && g.enabled)
					Console.WriteLine(o.name);
				if (o.activeInHierarchy && t != null && t.enabled)
					Console.WriteLine(o.name + ": " + t.text);
			}
			return;
		}
		GameObject x = Named(name);
		if (x == null)
			return;
		Console.WriteLine(name + (x.activeInHierarchy ? " shown" : " hidden") + " at " + x.transform.position + " turned " + x.transform.eulerAngles);
		if (x.GetComponent<Renderer>() != null)
			Console.WriteLine("colour " + x.GetComponent<Renderer>().material.color);
		// DeclaredOnly leaves out inherited fields such as enabled; only number, bool, char and
		// string fields are printed.
		foreach (MonoBehaviour s in x.GetComponents<MonoBehaviour>())
			foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly))
				if (f.FieldType.IsPrimitive || f.FieldType == typeof(string))
					Console.WriteLine(s.GetType().Name + "." + f.Name + " = " + f.GetValue(s));
	}

	// A scene: its builder, then the wiring a scene file holds, its panels and a screen rectangle for each GUITexture.
	// A panel line names the panel, then the objects under it; a leading '-' hides the panel at the start.
	static void Scene(string name, Action build, params string[] panels)
	{
		// The builder runs on every Load. Wiring follows the builder so that fields it already set
		// are kept. Panels follow wiring so that Get reuses objects made while wiring. The layout
		// comes last so that GUITextures added by Need also get a rectangle.
		Engine.scenes.Add(new KeyValuePair<string, Action>(name, () =>
		{
			build();
			Wire();
			foreach (string panel in panels)
			{
				// "-PauseMenu: RestartButton MenuButton" becomes ["-PauseMenu", "RestartButton",
				// "MenuButton"]; "-Loading:" gives only the panel.
				string[] names = panel.Replace(":", "").Split(' ', StringSplitOptions.RemoveEmptyEntries);
				GameObject parent = Get(names[0].TrimStart('-'));
				parent.SetActive(!names[0].StartsWith("-"));
				for (int i = 1; i < names.Length; i++)
					Get(names[i]).transform.parent = parent.transform;
			}
			// The rectangles are stacked 40 pixels apart in object order, at 0–40, 40–80 and so
			// on, so a tap's point lies in one rectangle only.
			int n = 0;
			foreach (GameObject o in Engine.objects)
				if (o.GetComponent<GUITexture>() != null)
					o.GetComponent<GUITexture>().pixelInset = new Rect(0, 40 * n++, 200, 40);
		}));
	}

	// Every public or [SerializeField] field of a Unity object type still empty gets the scene's object of its name.
	static void Wire()
	{
		// ToArray is needed because Get and AddComponent add objects and components while the loop
		// runs.
		foreach (GameObject o in Engine.objects.ToArray())
			foreach (MonoBehaviour s in o.GetComponents<MonoBehaviour>())
				foreach (FieldInfo f in s.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					// Value-type fields are never null and so are never wired.
					if (!(f.IsPublic || f.IsDefined(typeof(SerializeField))) || f.GetValue(s) != null)
						continue;
					if (f.FieldType == typeof(GameObject))
						f.SetValue(s, Get(f.Name));
					else if (typeof(Component).IsAssignableFrom(f.FieldType))
						f.SetValue(s, Need(Get(f.Name), f.FieldType));
				}
	}

	static GameObject Get(string name)
	{
		return Engine.objects.Find(o => o.name == name) ?? new GameObject(name);
	}

	/// <summary>
	/// When no component of the type is found, a Camera is added with an AudioListener, a Text gets
	/// a Text, and any other type gets a GUITexture.
	/// </summary>
	static Component Need(GameObject o, Type type)
	{
		foreach (Component c in o.GetComponents<Component>())
			if (type.IsInstanceOfType(c))
				return c;
		if (type == typeof(Camera))
		{
			o.AddComponent<AudioListener>();
			return o.AddComponent<Camera>();
		}
		return type == typeof(Text) ? o.AddComponent<Text>() : o.AddComponent<GUITexture>();
	}

	/// <summary>
	/// Gives the named object's component of that type, adding one when it has none, so a second
	/// Make on the same name returns the same component.
	/// </summary>
	static T Make<T>(string name) where T : Component, new()
	{
		GameObject o = Get(name);
		return o.GetComponent<T>() ?? o.AddComponent<T>();
	}

	// Sets a field as the scene file would, private [SerializeField] ones too.
	static void Set(object target, string field, object value)
	{
		// GetField gives null for a name the type does not declare, and the SetValue call then
		// throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	static void MainCamera()
	{
		// The tag lets Camera.main find this camera.
		Make<Camera>("Main Camera").tag = "MainCamera";
		Make<AudioListener>("Main Camera");
	}

	static void StartScreen()
	{
		Make<StartScreenScript>("StartScreen");
		Make<UnityAnalyticsIntegration>("StartScreen");
		MainCamera();
	}

	static void MainMenu()
	{
		Make<GameControl>("MainMenu");
		MainCamera();
	}

	static void LevelSelectScene()
	{
		Make<LevelSelect>("LevelSelect");
		// Made disabled, so look leaves it out.
		Make<GUITexture>("SelectNightMode").enabled = false;
	}

	static void Level(bool night)
	{
		GUIControls gui = Make<GUIControls>("GUIControls");
		gui.DayMode = !night;
		gui.NightMode = night;
		for (int n = 1; n <= 3; n++)
		{
			// new GameObject rather than Get, so each car is a new object.
			GameObject car = new GameObject("Vehicle" + n);
			car.AddComponent<CarControllerV2>();
			// Set before Wire runs, so Wire leaves this field alone.
			car.AddComponent<ScoreSystem>().PauseGUI = Get("PauseGameObject");
			car.AddComponent<ScorePoint>();
			car.AddComponent<SpawnPointLocator>();
			car.AddComponent<WallTurnScript>().VehicleX = car;
			RotateWheels wheels = car.AddComponent<RotateWheels>();
			for (int i = 1; i <= 4; i++)
			{
				GameObject wheel = new GameObject(car.name + "Wheel" + i);
				wheel.transform.parent = car.transform;
				Set(wheels, "Wheel" + i, wheel.transform);
			}
			SmoothFollow follow = Make<SmoothFollow>(car.name + "BackCamera");
			Set(follow, "target", car.transform);
			Set(follow, "rotationDamping", 3f);
			Set(follow, "heightDamping", 2f);
			Make<SmoothCamera>(car.name + "ViewCamera").target = car.transform;
		}
		InstantiateCar spawner = Make<InstantiateCar>("CopCarsInstantiator");
		spawner.VehicleCar = Get("Vehicle1");
		// NightPoints is 2 for the night scene and 0 by day.
		spawner.NightPoints = night ? 2 : 0;
		for (int i = 1; i <= 5; i++)
		{
			// Make<Transform> returns the Transform every GameObject gets in its constructor; the
			// spawn points lie at x = 40, 80, 120, 160 and 200.
			Make<Transform>("SpawnPosition" + i).position = new Vector3(40 * i, 0, 100);
			GameObject prefab = new GameObject("CopCar" + i);
			prefab.tag = "Cop Car";
			// Removed from the scene, so the prefab runs no scripts and name lookups miss it;
			// Instantiate copies it as "CopCar1(Clone)" and so on.
			Engine.objects.Remove(prefab);
			// The fields are CarPrefab, then CarPrefab1 to CarPrefab4.
			Set(spawner, i == 1 ? "CarPrefab" : "CarPrefab" + (i - 1), prefab);
		}
		Make<Score>("Score");
		Make<Text>("CopCars");
		for (int i = 1; i <= 4; i++)
			Get("Wall" + i);
		// Tagged so that Find by tag reaches these objects too.
		Get("FinishCheckpoint").tag = "FinishCheckpoint";
		Get("FallLimit").tag = "FallLimit";
		SkidTrail skid = Make<SkidTrail>("SkidTrail");
		Make<Renderer>("SkidTrail");
		Set(skid, "persistTime", 2f);
		Set(skid, "fadeDuration", 2f);
	}
}

// One test for each thing the game offers a player, each playing the game through the example's runner with the commands a player types.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PlayTests
{
	/// <summary>
	/// The constructor redirects Console output here, so tests can look for the lines the game
	/// prints for links, ads and analytics.
	/// </summary>
	readonly StringWriter printed = new StringWriter();

	// A fresh launch: nothing saved, the menus' statics as the game starts with them, the cars on the road.
	public PlayTests()
	{
		Console.SetOut(printed);
		// Clearing saved prefs sets coins, ownership, high score and the rating flag back to 0
		// before each test.
		PlayerPrefs.DeleteAll();
		// Each public static field of the two menu classes gets a new default value of its type,
		// which is false for a bool; a field whose type has no parameterless constructor, such as
		// string, would make Activator.CreateInstance throw here.
		foreach (Type t in new[] { typeof(LevelSelect), typeof(GUIControls) })
			foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
				f.SetValue(null, Activator.CreateInstance(f.FieldType));
		// SkidTrailWaitsFadesAndGoes clears this static to stop skid trails, and statics outlive a
		// test, so it is set back here.
		CarController.anyOnGround = true;
		// Pause tests leave the time scale at 0, so it is restored here.
		Time.timeScale = 1;
	}

	/// <summary>
	/// Tests pass null as first to carry on in the scene already running, or a scene name to start
	/// from that scene.
	/// </summary>
	static void Run(string first, params string[] lines) { Game.Run(first, lines); }
	static GameObject Find(string name) { return Game.Find(name); }
	static T Get<T>(string name) where T : Component { return Find(name).GetComponent<T>(); }
	/// <summary>
	/// Gives the name of the loaded scene, looked up in Engine.scenes by Application.loadedLevel.
	/// </summary>
	static string Scene { get { return Engine.scenes[Application.loadedLevel].Key; } }
	/// <summary>
	/// Coins are kept in PlayerPrefs, so setting this before a run is how a test funds a purchase.
	/// </summary>
	static int Coins { get { return PlayerPrefs.GetInt("TotalCollectedCoins"); } set { PlayerPrefs.SetInt("TotalCollectedCoins", value); } }
	/// <summary>
	/// Counts the objects tagged Cop Car in the engine's list, which are the spawned cars the score
	/// is checked against.
	/// </summary>
	static int CopCars { get { return Engine.objects.FindAll(o => o.tag == "Cop Car").Count; } }

	/// <summary>
	/// A button counts as shown only when its object is active in the hierarchy and its GUITexture
	/// is enabled. A missing object or a missing GUITexture ends in a null reference rather than
	/// false.
	/// </summary>
	static bool Shown(string name)
	{
		GUITexture g = Get<GUITexture>(name);
		return Find(name).activeInHierarchy && g.enabled;
	}

	/// <summary>
	/// Runs the check on Vehicle1 to Vehicle3, so a setting must reach the inactive cars too.
	/// </summary>
	static void Cars(Action<CarControllerV2> check)
	{
		for (int n = 1; n <= 3; n++)
			check(Get<CarControllerV2>("Vehicle" + n));
	}

	// The Sedan in the normal day level.
	static void Level()
	{
		Run("LevelSelect", "tap SelectSedan", "tap SelectDayMode", "tap SelectNormalLevel");
		Assert.Equal("Level 1", Scene);
	}

	/// <summary>
	/// The more-cars tap prints an OpenURL line. The loading screen starts hidden, and Play turns
	/// it on before the level select loads.
	/// </summary>
	[Fact]
	public void StartScreenPlayShowsLoadingAndLoadsLevelSelect()
	{
		Run("StartScreen", "tap MoreCars");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=TelreRa", printed.ToString());
		GameObject loading = Find("LoadingScreen");
		Assert.False(loading.activeSelf);
		Run(null, "tap PlayButton");
		Assert.True(loading.activeSelf);
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void MainMenuPlaysAndQuits()
	{
		// After Quit, a Play tap in the same run leaves the main menu up. Only once the scene is
		// loaded again does Play turn on the Loading texture and load the level select.
		Run("MainMenu", "tap Quit", "tap Play");
		Assert.Equal("MainMenu", Scene);
		Run("MainMenu");
		GUITexture loading = Get<GUITexture>("Loading");
		Assert.False(loading.enabled);
		Run(null, "tap Play");
		Assert.True(loading.enabled);
		Assert.Equal("LevelSelect", Scene);
	}

	/// <summary>
	/// The report carries the saved totals, here 700 coins and high score 9. Every ownership and
	/// rating flag is still 0 because the prefs were cleared.
	/// </summary>
	[Fact]
	public void AnalyticsStartAndGameReports()
	{
		Run("StartScreen");
		Assert.Contains("Analytics started for YOUR-UNITY-ANALYTICS-PROJECT-ID", printed.ToString());
		Coins = 700;
		PlayerPrefs.SetInt("highscore", 9);
		Run("LevelSelect");
		Assert.Contains("Analytics event Game Reports: Total Coins 700, High Score 9, Own Hummer 0, Own Lamborghini 0, Own Night Mode 0, Own Reverse Level 0, Rated Game 0", printed.ToString());
	}

	[Fact]
	public void CarShopSellsOnlyWithEnoughCoins()
	{
		// 399 is one short of the Hummer's 400, so nothing is bought and the total stays 399. The
		// A key adds 100 to make 499, and buying leaves 99, with the select button replacing the
		// buy button. The Lamborghini costs 1500: at 1499 the purchase fails, and at 1500 it
		// leaves 0.
		Coins = 399;
		Run("LevelSelect", "tap BuyHummer");
		Assert.Equal(0, PlayerPrefs.GetInt("OwnHummer"));
		Assert.Equal("399", Get<Text>("AllCoins").text);
		Assert.False(Shown("SelectHummer"));
		Run(null, "key A", "tap BuyHummer");
		Assert.Equal(1, PlayerPrefs.GetInt("OwnHummer"));
		Assert.Equal(99, Coins);
		Assert.True(Shown("SelectHummer"));
		Assert.False(Shown("BuyHummer"));
		Coins = 1499;
		Run(null, "tap BuyLamborghini");
		Assert.Equal(0, PlayerPrefs.GetInt("OwnLamborghini"));
		Coins = 1500;
		Run(null, "tap BuyLamborghini");
		Assert.Equal(1, PlayerPrefs.GetInt("OwnLamborghini"));
		Assert.Equal(0, Coins);
		Assert.True(Shown("SelectLamborghini"));
	}

	[Fact]
	public void CarIsChosenOnlyOnceOwned()
	{
		// Selecting an unowned Hummer keeps the car screen. After buying it for 400, selecting it
		// moves to the mode screen with car 2 chosen. The Sedan needs no purchase and goes
		// straight on as car 1.
		Run("LevelSelect", "tap SelectHummer");
		Assert.True(LevelSelect.SelectCarLevel);
		Coins = 400;
		Run(null, "tap BuyHummer", "tap SelectHummer");
		Assert.True(LevelSelect.SelectModeLevel);
		Assert.True(LevelSelect.SelectedCar2);
		Run("LevelSelect", "tap SelectSedan");
		Assert.True(LevelSelect.SelectModeLevel);
		Assert.True(LevelSelect.SelectedCar1);
	}

	[Fact]
	public void NightModeIsChosenOnlyOnceBought()
	{
		// Night mode keeps the mode screen while unowned. Buying it spends exactly the 500 given,
		// and selecting it then moves to the level screen.
		Run("LevelSelect", "tap SelectSedan", "tap SelectNightMode");
		Assert.True(LevelSelect.SelectModeLevel);
		Coins = 500;
		Run(null, "tap BuyNightMode", "tap SelectNightMode");
		Assert.Equal(1, PlayerPrefs.GetInt("OwnNightMode"));
		Assert.Equal(0, Coins);
		Assert.True(LevelSelect.SelectLevelMode);
		Assert.True(LevelSelect.SelectedNightMode);
	}

	[Fact]
	public void ReverseLevelIsChosenOnlyOnceBoughtAndLoadsWithTheMode()
	{
		// While unbought, the reverse level leaves the scene at the level select. Once bought with
		// 500, it loads Level 1 with ReverseGame set on the GUIControls object.
		Run("LevelSelect", "tap SelectSedan", "tap SelectDayMode", "tap SelectReverseLevel");
		Assert.Equal("LevelSelect", Scene);
		Coins = 500;
		Run(null, "tap BuyReverseLevel", "tap SelectReverseLevel");
		Assert.Equal("Level 1", Scene);
		Assert.True(Get<GUIControls>("GUIControls").ReverseGame);
	}

	[Fact]
	public void RatingPromptIsAnsweredOnce()
	{
		// The rating prompt stays hidden at 499 coins and shows at 500. DontRate hides it and
		// saves GameRated 1 without opening any link.
		Coins = 499;
		Run("LevelSelect");
		Assert.False(Shown("GameRate"));
		Coins = 500;
		Run(null, "tap DontRate");
		Assert.False(Shown("DontRate"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameRated"));
		Assert.DoesNotContain("OpenURL", printed.ToString());
		// Both the saved flag and the static copy in LevelSelect are cleared so the prompt shows
		// again on the next load.
		PlayerPrefs.SetInt("GameRated", 0);
		LevelSelect.GameRatedBool = false;
		Run("LevelSelect");
		Assert.True(Shown("GameRate"));
		// Rating prints the store link, hides the prompt and saves the same flag as declining
		// does.
		Run(null, "tap GameRate");
		Assert.Contains("OpenURL market://details?id=com.example.cargame", printed.ToString());
		Assert.False(Shown("GameRate"));
		Assert.Equal(1, PlayerPrefs.GetInt("GameRated"));
	}

	[Fact]
	public void FreeCoinsPromptBlocksTheCarScreen()
	{
		// While the free coins prompt is up, buy and select taps do nothing even with 400 coins.
		// Watch prints the ad line, and NoWatch closes the prompt so the Hummer can then be
		// bought.
		Coins = 400;
		Run("LevelSelect", "tap FreeCoins");
		Assert.True(Shown("Watch"));
		Assert.True(Shown("NoWatch"));
		Run(null, "tap BuyHummer", "tap SelectSedan");
		Assert.Equal(0, PlayerPrefs.GetInt("OwnHummer"));
		Assert.True(LevelSelect.SelectCarLevel);
		Run(null, "tap Watch");
		Assert.Contains("Video Ad Shown", printed.ToString());
		Run(null, "tap NoWatch", "tap BuyHummer");
		Assert.False(Shown("Watch"));
		Assert.Equal(1, PlayerPrefs.GetInt("OwnHummer"));
	}

	[Fact]
	public void DebugKeysAddCoinsAndWipeData()
	{
		PlayerPrefs.SetInt("highscore", 5);
		// Each A press adds 100, so two presses from 0 give 200; D wipes both the coins and the
		// high score.
		Run("LevelSelect", "key A", "key A");
		Assert.Equal(200, Coins);
		Run(null, "key D");
		Assert.Equal(0, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("highscore"));
	}

	[Fact]
	public void LevelStartsWithTheChosenCarAndFreshFlags()
	{
		Coins = 400;
		// Buying and choosing the Hummer starts the level with Vehicle2 as the only active car and
		// both mode flags set.
		Run("LevelSelect", "tap BuyHummer", "tap SelectHummer", "tap SelectDayMode", "tap SelectNormalLevel");
		Assert.Equal("Level 1", Scene);
		Assert.True(Find("Vehicle2").activeSelf);
		Assert.False(Find("Vehicle1").activeSelf);
		Assert.False(Find("Vehicle3").activeSelf);
		Assert.True(GUIControls.NormalGameBool);
		Assert.True(GUIControls.DayModeBool);
		// Falling, pressing R to leave, then choosing the Sedan starts a new level on Vehicle1,
		// with GameOver cleared and control given back.
		Run(null, "enter Vehicle2 FallLimit", "key R", "tap SelectSedan", "tap SelectDayMode", "tap SelectNormalLevel");
		Assert.True(Find("Vehicle1").activeSelf);
		Assert.False(Find("Vehicle2").activeSelf);
		Assert.False(ScoreSystem.GameOver);
		Assert.True(Get<CarControllerV2>("Vehicle1").canControl);
	}

	[Fact]
	public void PauseMenuPausesResumesRestartsAndLeaves()
	{
		// OptionsBack unpauses, so the second PauseButton pauses again. While paused, time and
		// audio stop and wheel steering is off even though the wheel was chosen; Resume brings the
		// wheel back and hides the pause buttons.
		Level();
		Run(null, "tap PauseButton", "tap OptionsButton", "tap OptionsWheel", "tap OptionsBack", "tap PauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.False(Get<CarControllerV2>("Vehicle1").steeringWheelControl);
		foreach (string button in new[] { "RestartButton", "MenuButton", "Offroad", "MonsterTruck", "DriftRacingTurbo" })
			Assert.True(Shown(button));
		// Each of the three promotion buttons prints its own store link.
		Run(null, "tap Offroad", "tap MonsterTruck", "tap DriftRacingTurbo");
		Assert.Contains("OpenURL market://details?id=com.example.stuntdriving", printed.ToString());
		Assert.Contains("OpenURL market://details?id=com.TelreRa.BusSimulator", printed.ToString());
		Assert.Contains("OpenURL market://details?id=com.TelreRa.CityDrivingSimulator3D", printed.ToString());
		Run(null, "tap ResumeButton");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Shown("RestartButton"));
		Assert.True(Get<CarControllerV2>("Vehicle1").steeringWheelControl);
		// Touch chosen in a later pause is not undone by the next resume.
		Run(null, "tap PauseButton", "tap OptionsButton", "tap OptionsTouch", "tap OptionsBack", "tap PauseButton", "tap ResumeButton");
		Assert.False(Get<CarControllerV2>("Vehicle1").steeringWheelControl);
		GameObject car = Find("Vehicle1");
		// NotSame shows that the restart builds new objects rather than resetting the old car.
		Run(null, "tap PauseButton", "tap RestartButton");
		Assert.Equal("Level 1", Scene);
		Assert.NotSame(car, Find("Vehicle1"));
		// Leaving through the menu lands on the level select, where choosing the Sedan shows the
		// mode screen.
		Run(null, "tap PauseButton", "tap MenuButton", "tap SelectSedan");
		Assert.Equal("LevelSelect", Scene);
		Assert.True(Shown("SelectDayMode"));
	}

	[Fact]
	public void OptionsSetTheControlsOfAllCars()
	{
		Level();
		Run(null, "tap PauseButton", "tap OptionsButton");
		Assert.True(Find("Options").activeSelf);
		// Tilt, Wheel and Touch exclude each other, and each sets both flags on all three cars;
		// Touch after Tilt leaves both flags off.
		Run(null, "tap OptionsTilt");
		Cars(c => Assert.True(c.useAccelerometerForSteer && !c.steeringWheelControl));
		Run(null, "tap OptionsWheel");
		Cars(c => Assert.True(c.steeringWheelControl && !c.useAccelerometerForSteer));
		Run(null, "tap OptionsTilt", "tap OptionsTouch");
		Cars(c => Assert.False(c.steeringWheelControl || c.useAccelerometerForSteer));
		// Back closes Options and also unpauses, putting the time scale back to 1.
		Run(null, "tap OptionsBack");
		Assert.False(Find("Options").activeSelf);
		Assert.False(GUIControls.GamePaused);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ChangeCameraSwitchesEveryCar()
	{
		Level();
		// Every car starts on its back camera. Each tap swaps the camera and the audio listener
		// together on all cars, and a second tap swaps them back.
		for (int n = 1; n <= 3; n++)
			Assert.True(Get<Camera>("Vehicle" + n + "BackCamera").enabled);
		Run(null, "tap ChangeCamera");
		for (int n = 1; n <= 3; n++)
		{
			Assert.False(Get<Camera>("Vehicle" + n + "BackCamera").enabled);
			Assert.False(Get<AudioListener>("Vehicle" + n + "BackCamera").enabled);
			Assert.True(Get<Camera>("Vehicle" + n + "ViewCamera").enabled);
			Assert.True(Get<AudioListener>("Vehicle" + n + "ViewCamera").enabled);
		}
		Run(null, "tap ChangeCamera");
		Assert.True(Get<Camera>("Vehicle1BackCamera").enabled);
	}

	[Fact]
	public void KeysLeaveAndTurnOffMobileControl()
	{
		Level();
		// F turns mobile control off on every car, and R pressed while paused leaves to the level
		// select.
		Run(null, "key F");
		Cars(c => Assert.False(c.mobileController));
		Run(null, "tap PauseButton", "key R");
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void CopCarsSpawnAtFreePointsAndScore()
	{
		Level();
		// In the day level each spawned cop car scores one point, and the CopCars label shows the
		// total.
		Run(null, "wait 10");
		Assert.True(CopCars > 0);
		Assert.Equal(CopCars, InstantiateCar.Score);
		Assert.Equal("Score: " + CopCars, Get<Text>("CopCars").text);
		// A spawn point with a car inside is skipped from the next cycle on.
		Run("Level 1", "enter Vehicle1 SpawnPosition1", "enter Vehicle1 SpawnPosition2", "enter Vehicle1 SpawnPosition3", "enter Vehicle1 SpawnPosition4", "wait 2");
		// Objects past this index are new spawns, and all of them must sit at SpawnPosition5's x,
		// the only point left without a car inside.
		int before = Engine.objects.Count;
		Run(null, "wait 10");
		Assert.True(Engine.objects.Count > before);
		for (int i = before; i < Engine.objects.Count; i++)
			Assert.Equal(Find("SpawnPosition5").transform.position.x, Engine.objects[i].transform.position.x);
	}

	[Fact]
	public void NightSpawnsScoreNightPoints()
	{
		Coins = 500;
		// Night mode doubles the points, giving 2 for each cop car spawned.
		Run("LevelSelect", "tap SelectSedan", "tap BuyNightMode", "tap SelectNightMode", "tap SelectNormalLevel", "wait 10");
		Assert.Equal("Level 1 Night", Scene);
		Assert.True(CopCars > 0);
		Assert.Equal(2 * CopCars, InstantiateCar.Score);
	}

	[Fact]
	public void CrashEndsTheNormalGameAndCreditsCoinsOnce()
	{
		Coins = 100;
		Level();
		// One crash into a cop car ends the normal game: the reward equals the score, the total
		// adds it to the 100 already held, and it becomes the saved high score.
		Run(null, "wait 10", "collide Vehicle1 Cop Car");
		int score = InstantiateCar.Score;
		Assert.True(score > 0);
		Assert.True(Find("GameOverMenu").activeSelf);
		Assert.Equal("High Score: \n       " + score, Get<Text>("HighScore").text);
		Assert.Equal("Reward: \n       " + score, Get<Text>("Reward").text);
		Assert.Equal("Total Coins: \n       " + (100 + score), Get<Text>("TotalCoins").text);
		// Every car gets brake 1000 and loses control, spawning stops, and the driving GUI is
		// hidden.
		Cars(c => Assert.True(c.brake == 1000 && !c.canControl));
		Assert.False(Find("CopCarsInstantiator").activeSelf);
		Assert.Contains("Interstitial ad asked for", printed.ToString());
		foreach (string hidden in new[] { "ControlsGUI", "PauseGameObject", "SpeedOMeter" })
			Assert.False(Find(hidden).activeSelf);
		Assert.Equal(score, PlayerPrefs.GetInt("highscore"));
		// A second crash and a further second credit nothing more and leave the score unchanged.
		Run(null, "collide Vehicle1 Cop Car", "wait 1");
		Assert.Equal(100 + score, Coins);
		Assert.Equal(score, InstantiateCar.Score);
	}

	[Fact]
	public void ReverseGameScoresEachCopCarOnceAgainstTheClock()
	{
		Coins = 1000;
		// Reverse mode counts down, so after 10 seconds the label reads Time: 39, and spawning
		// alone scores nothing. Hitting a Cop Car and then a Cop Car Hit object adds one point
		// each.
		Run("LevelSelect", "tap SelectSedan", "tap SelectDayMode", "tap BuyReverseLevel", "tap SelectReverseLevel", "wait 10");
		Assert.Equal("Time: 39", Get<Text>("TimeLeft").text);
		Assert.True(Find("TimeLeft").activeInHierarchy);
		Assert.Equal(0, InstantiateCar.Score);
		Run(null, "collide Vehicle1 Cop Car", "collide Vehicle1 Cop Car Hit");
		Assert.Equal(2, InstantiateCar.Score);
		Assert.False(ScoreSystem.GameOver);
		// Waiting 40 seconds runs past the 39 left, which ends the game on time.
		Run(null, "wait 40");
		Assert.True(ScoreSystem.GameOver);
		Assert.True(Find("GameOverMenu").activeSelf);
		Run(null, "key R", "tap SelectSedan", "tap BuyNightMode", "tap SelectNightMode", "tap SelectReverseLevel", "wait 10", "collide Vehicle1 Cop Car");
		Assert.Equal("Level 1 Night", Scene);
		Assert.Equal(3, InstantiateCar.Score);
	}

	[Fact]
	public void GameOverMenuRestartsQuitsAndShowsMoreGames()
	{
		Level();
		// A fall ends the game. LostMoreGames prints the developer link, LostRestart reloads the
		// level with new objects and GameOver cleared, and LostQuit returns to the level select.
		Run(null, "enter Vehicle1 FallLimit", "tap LostMoreGames");
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=TelreRa", printed.ToString());
		GameObject car = Find("Vehicle1");
		Run(null, "tap LostRestart");
		Assert.Equal("Level 1", Scene);
		Assert.NotSame(car, Find("Vehicle1"));
		Assert.False(ScoreSystem.GameOver);
		Run(null, "enter Vehicle1 FallLimit", "tap LostQuit");
		Assert.Equal("LevelSelect", Scene);
	}

	[Fact]
	public void FinishWinsAndFallingEndsOnlyAGameNotWon()
	{
		Level();
		// Reaching the finish sets the win and the finish handbrake and hides the controls, after
		// which a fall no longer ends the game; in a freshly started level the same fall does end
		// it.
		Run(null, "enter Vehicle1 FinishCheckpoint");
		Assert.True(ScorePoint.playerWon);
		Assert.True(CarControllerV2.FinishHanbrake);
		Assert.False(Find("ControlsGUI").activeSelf);
		Run(null, "enter Vehicle1 FallLimit");
		Assert.False(ScoreSystem.GameOver);
		Level();
		Run(null, "enter Vehicle1 FallLimit");
		Assert.True(ScoreSystem.GameOver);
	}

	[Fact]
	public void CamerasFollowTheCar()
	{
		Level();
		Transform car = Find("Vehicle1").transform;
		Transform view = Find("Vehicle1ViewCamera").transform;
		Transform back = Find("Vehicle1BackCamera").transform;
		// The car sits at (0, 4, 30) facing +x, so behind it is -x. One frame moves the view
		// camera only part of the way. After 5 seconds it settles 3 behind and 3 above, at x -3
		// and y 7, while the back camera sits 10 behind and 5 above, at x -10 and y 9, turned to
		// the car's yaw of 90.
		car.position = new Vector3(0, 4, 30);
		car.rotation = Quaternion.Euler(0, 90, 0);
		Run(null, "wait 0");
		Assert.InRange(view.position.x, -2.9f, -0.5f);
		Run(null, "wait 5");
		Assert.Equal(-3, view.position.x, 2);
		Assert.Equal(7, view.position.y, 2);
		Assert.Equal(90, back.eulerAngles.y, 1);
		Assert.Equal(-10, back.position.x, 2);
		Assert.Equal(9, back.position.y, 2);
		SmoothCamera smooth = Get<SmoothCamera>("Vehicle1ViewCamera");
		// With followBehind off, the view camera settles ahead of the car instead, at x 3.
		smooth.followBehind = false;
		Run(null, "wait 5");
		Assert.Equal(3, view.position.x, 2);
		// stickToTarget snaps the camera within one frame to the car's z of 30 and yaw of 90.
		smooth.stickToTarget = true;
		Run(null, "wait 0");
		Assert.Equal(30, view.position.z);
		Assert.Equal(90, view.eulerAngles.y, 1);
	}

	[Fact]
	public void WheelsSpinUnlessPaused()
	{
		// Wheel4 starts with up.z at 0.5, and a paused second leaves it there, so wheels do not
		// turn while paused. Engine.Load gives a fresh wheel, and with InvertRotation the first
		// frame turns it the other way, to -0.5.
		Run("Level 1");
		Transform wheel = Find("Vehicle1Wheel4").transform;
		Assert.Equal(0.5f, wheel.up.z, 3);
		Run(null, "tap PauseButton", "wait 1");
		Assert.Equal(0.5f, wheel.up.z, 3);
		Engine.Load(Application.loadedLevel);
		Get<RotateWheels>("Vehicle1").InvertRotation = true;
		Run(null, "wait 0");
		Assert.Equal(-0.5f, Find("Vehicle1Wheel4").transform.up.z, 3);
	}

	[Fact]
	public void SkidTrailWaitsFadesAndGoes()
	{
		// The trail stays fully opaque at 1.5 seconds, is partly faded at 2.5, and is gone by 3.5;
		// with no car on the ground, no trail is made.
		Run("Level 1", "wait 1.5");
		Renderer skid = Get<Renderer>("SkidTrail");
		Assert.Equal(1, skid.material.color.a);
		Run(null, "wait 1");
		Assert.InRange(skid.material.color.a, 0.3f, 0.7f);
		Run(null, "wait 1");
		Assert.Null(Find("SkidTrail"));
		CarController.anyOnGround = false;
		Run("Level 1", "wait 0.5");
		Assert.Null(Find("SkidTrail"));
	}

	[Fact]
	public void WallsSetTheHeading()
	{
		Run("Level 1");
		// Each wall sets a fixed yaw, which is read back through eulerAngles in the range 0 to
		// 360.
		string[] walls = { "Wall1", "Wall2", "Wall3", "Wall4" };
		float[] headings = { 150, 230, 330, 40 };
		for (int i = 0; i < walls.Length; i++)
		{
			Run(null, "collide Vehicle1 " + walls[i]);
			Assert.Equal(headings[i], Find("Vehicle1").transform.eulerAngles.y, 1);
		}
		// A car turned left of its start keeps its heading between walls.
		Find("Vehicle1").transform.rotation = Quaternion.Euler(0, -90, 0);
		// The -90 turn reads back as 270 because eulerAngles wraps into 0 to 360.
		Run(null, "wait 0.1");
		Assert.Equal(270, Find("Vehicle1").transform.eulerAngles.y, 1);
	}
}

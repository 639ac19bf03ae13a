using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
	static CarSpawner Spawner()
	{
		var spawner = new GameObject("CarSpawner").AddComponent<CarSpawner>();
		spawner.enabled = false;
		return spawner;
	}

	static Transform Loading()
	{
		var loading = new GameObject("Loading");
		loading.SetActive(false);
		return loading.transform;
	}

	[Fact]
	public void LevelSelectorLoadsTheLevelThenEnablesTheSpawner()
	{
		Application.LoadLevel("VehicleLevelSelector");
		var spawner = Spawner();
		var selector = new GameObject("LevelSelector").AddComponent<LevelSelector>();
		selector.objectWithOtherScript = spawner.transform;
		selector.LevelSel = new GameObject("LevelSel").AddComponent<DontDestroyOnLoad>().transform;
		selector.levelasync = Loading();
		selector.isLevelOne = true;
		Engine.Click(selector.gameObject);
		Assert.True(selector.levelasync.gameObject.activeSelf);
		Assert.False(spawner.enabled);
		Engine.Frames(3);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.True(spawner.enabled);
		Assert.False(selector.LevelSel.gameObject.activeSelf);
		Assert.True(selector != null);
	}

	[Fact]
	public void LoadingCircleTurnsHalfADegreeEachFrame()
	{
		var loading = new GameObject("Loading").AddComponent<LevelLoadAsync>();
		loading.pivotPoint = new Vector2(50, 40);
		loading.progressCircle = new Texture2D();
		Engine.Frames(3);
		var drawn = Assert.Single(Engine.drawn);
		Assert.Same(loading.progressCircle, drawn.image);
		Assert.Equal(new Rect(20, 40, 60, 20), drawn.rect);
		float c = MathF.Cos(Mathf.PI / 180), s = MathF.Sin(Mathf.PI / 180);
		Assert.Equal(c, drawn.matrix[0, 0], 5);
		Assert.Equal(s, drawn.matrix[1, 0], 5);
		Assert.Equal(50 - 50 * c + 40 * s, drawn.matrix[0, 3], 3);
	}

	[Fact]
	public void CarEnablerLoadsTheLevelThenEnablesTheSpawner()
	{
		var spawner = Spawner();
		spawner.VehOne = Engine.Prefab("Jeep");
		spawner.theSpawn = spawner.transform;
		spawner.isVehOne = true;
		var enabler = new GameObject("CarEnabler").AddComponent<CarEnabler>();
		enabler.objectWithOtherScript = spawner.transform;
		enabler.levelasync = Loading();
		enabler.StartCoroutine(enabler.LoadLevelWithProgress("Level 1"));
		Assert.True(enabler.levelasync.gameObject.activeSelf);
		Engine.Frames(3);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.True(enabler != null && spawner != null);
		Assert.True(GameObject.Find("Jeep(Clone)") != null);
	}

	[Fact]
	public void CarSpawnerSpawnsTheChosenVehicleOnceEnabled()
	{
		var bike = Engine.Prefab("Bike");
		bike.tag = "Player";
		var spawner = Spawner();
		spawner.VehFour = bike;
		spawner.theSpawn = new GameObject("Spawn").AddComponent<DontDestroyOnLoad>().transform;
		spawner.theSpawn.position = new Vector3(3, 2, 0);
		spawner.isVehFour = true;
		Engine.Frame();
		Assert.True(GameObject.FindWithTag("Player") == null);
		Application.LoadLevel("Level 1");
		spawner.enabled = true;
		Engine.Frame();
		var spawned = GameObject.FindWithTag("Player");
		Assert.Equal("Bike(Clone)", spawned.name);
		Assert.True(spawned.transform.position == new Vector3(3, 2, 0));
	}

	[Fact]
	public void DeleterDestroysTheMenuObjectsAfterATenth()
	{
		var menuObjects = new[] { "LevelSelector", "CarSpawner", "CarEnabler" }.Select(name => new GameObject(name)).ToList();
		var deleter = new GameObject("Deleter").AddComponent<Deleter>();
		deleter.This = deleter.gameObject;
		Engine.Frames(3);
		Assert.All(menuObjects, g => Assert.True(g != null));
		Engine.Frames(5);
		Assert.All(menuObjects.Append(deleter.gameObject), g => Assert.True(g == null));
	}

	[Fact]
	public void BackToMainMenuDestroysSpawnerAndEnabler()
	{
		var spawner = Spawner();
		var enabler = new GameObject("CarEnabler").AddComponent<CarEnabler>();
		var back = Button<BackToMainMenu>("Back");
		back.spawner = spawner.transform;
		back.enabler = enabler.transform;
		Click(back);
		Engine.Frame();
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Assert.True(spawner == null && enabler == null);
	}

	[Fact]
	public void FinishUnlocksLevelOneOnTheMenu()
	{
		Texture2D unlocked = new Texture2D { width = 64, height = 32 }, locked = new Texture2D { width = 64, height = 32 };
		Engine.Reset();
		Engine.AddLevel("Main Menu", () =>
		{
			var code = new GameObject("Levels").AddComponent<levelUnlCode>();
			code.level1Unlocked = unlocked;
			code.level1Locked = locked;
		});
		Engine.AddLevel("Level 1", null);
		Application.LoadLevel("Main Menu");
		Engine.Frame();
		Assert.Same(locked, Assert.Single(Engine.drawn).image);
		Assert.Equal(new Rect(-1.8f, 2, 64, 32), Engine.drawn[0].rect);
		Application.LoadLevel("Level 1");
		var player = new GameObject("Car") { tag = "Player" }.AddComponent<Collider2D>();
		new GameObject("Unlock").AddComponent<ColideUnlock>().SendMessage("OnTriggerEnter2D", player);
		Assert.Equal(1, PlayerPrefs.GetInt("SavedLevel"));
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Engine.Frame();
		Assert.Same(unlocked, Assert.Single(Engine.drawn).image);
	}

	static (GameObject menu, GameObject[] guns, AudioSource sound) PauseScene()
	{
		var guns = new[] { "Shell", "Bullet", "Muzzle" }.Select(tag => new GameObject(tag) { tag = tag }).ToArray();
		var sound = new GameObject("Car") { tag = "Player" }.AddComponent<AudioSource>();
		var menu = new GameObject("PauseMenu");
		menu.SetActive(false);
		return (menu, guns, sound);
	}

	static PauseMenu PauseButton(GameObject menu)
	{
		var pause = Button<PauseMenu>("Pause");
		pause.isNoTarget = true;
		pause.testObject = menu;
		return pause;
	}

	[Fact]
	public void PauseMenuTogglesThePause()
	{
		var (menu, guns, sound) = PauseScene();
		var pause = PauseButton(menu);
		Engine.Frames(7);
		Click(pause);
		AssertPaused(true, menu, guns, sound);
		Click(pause);
		AssertPaused(false, menu, guns, sound);
	}

	static void AssertPaused(bool paused, GameObject menu, GameObject[] guns, AudioSource sound)
	{
		Assert.Equal(paused ? 0 : 1, Time.timeScale);
		Assert.Equal(paused, menu.activeSelf);
		Assert.All(guns, g => Assert.Equal(!paused, g.activeSelf));
		Assert.Equal(!paused, sound.enabled);
	}

	[Fact]
	public void ResumeLeavesThePause()
	{
		var (menu, guns, sound) = PauseScene();
		var pause = PauseButton(menu);
		var resume = Button<ResumePause>("Resume");
		resume.isNoTarget = true;
		resume.testObject = pause.gameObject;
		resume.testObject1 = menu;
		Engine.Frames(7);
		Click(pause);
		Click(resume);
		Assert.False(pause.isPause);
		AssertPaused(false, menu, guns, sound);
	}

	[Fact]
	public void PauseButtonsLeaveForTheMenusOrReloadTheLevel()
	{
		Time.timeScale = 0;
		Click(Button<PauseToMenu>("Menu"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Main Menu", Application.loadedLevelName);
		Time.timeScale = 0;
		Click(Button<BackToVehicleSel>("Vehicles"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("VehicleLevelSelector", Application.loadedLevelName);
		Application.LoadLevel("Level 1");
		var before = new GameObject("Level object");
		Time.timeScale = 0;
		Click(Button<Effectdown>("Restart"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Level 1", Application.loadedLevelName);
		Assert.True(before == null);
	}
}

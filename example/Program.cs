/*
 * Main builds the jeep prefab first, since VehicleLevelSelector hands it to the spawner. It then
 * registers three levels whose builder methods create the objects and set the fields the game's
 * scripts read, and loads the menu. From there every step goes through Engine: clicks on named
 * objects, frames, a held key and trigger messages sent by hand. Each step is followed by a
 * printout of the state it produced.
 */
using System;
using UnityEngine;

// Plays the engine's part: lists the levels with the objects their scripts look up, then plays
// through with the game's own scripts and prints what they left in the objects' state.
public static class Program
{
	/// <summary>
	/// Engine.Prefab keeps it out of the scene list, so level loads never destroy it and it gets no
	/// Start or Update of its own.
	/// </summary>
	static GameObject jeep;

	public static void Main()
	{
		jeep = Vehicle();
		Engine.AddLevel("Main Menu", MainMenu);
		Engine.AddLevel("VehicleLevelSelector", VehicleLevelSelector);
		Engine.AddLevel("Level 1", LevelOne);
		// LoadLevel builds the menu at once; the next Frame calls Start on those of its behaviours
		// that are live.
		Application.LoadLevel("Main Menu");
		Engine.Frame();

		Engine.Click(GameObject.Find("Start"));
		Engine.Frame();
		Engine.Click(GameObject.Find("Jeep"));
		Engine.Click(GameObject.Find("Level 1 Button"));
		Engine.Frames(5);
		var player = GameObject.FindWithTag("Player");
		Console.WriteLine("Level loaded: " + Application.loadedLevelName);
		Console.WriteLine("Vehicle spawned: " + player.name + " at y = " + player.transform.position.y);

		Engine.Hold(KeyCode.W);
		// At 0.02 s per frame and a timeScale of 1, each of these frames runs exactly one
		// FixedUpdate.
		Engine.Frames(10);
		Engine.Release(KeyCode.W);
		Console.WriteLine("Speed: " + player.GetComponent<Rigidbody2D>().velocity.magnitude + ", engine pitch: " + player.GetComponent<AudioSource>().pitch);

		foreach (var coin in new[] { "Coin 5c", "Coin 25c", "Coin 100c" })
			GameObject.Find(coin).SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
		// Eleven 0.1 s frames move Time.time on by about 1.1 s, so destroys scheduled within that
		// span are carried out.
		Engine.Frames(11, 0.1f);
		Console.WriteLine("Score: " + ScoreSystem.myScore);

		var finish = GameObject.Find("Finish").GetComponent<YouWon>();
		finish.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
		Engine.Frame();
		// Reports the highest star flag that is set, or 0 when none is.
		Console.WriteLine("Stars: " + (finish.is3star ? 3 : finish.is2star ? 2 : finish.is1star ? 1 : 0) + ", star menu shown: " + finish.StarMenu.activeSelf);
		Console.WriteLine("Paused: " + (Time.timeScale == 0));
	}

	static GameObject Vehicle()
	{
		var vehicle = Engine.Prefab("Jeep");
		vehicle.tag = "Player";
		vehicle.AddComponent<Rigidbody2D>();
		vehicle.AddComponent<AudioSource>();
		vehicle.AddComponent<Collider2D>();
		var controller = vehicle.AddComponent<CarController>();
		controller.car = controller.raycast = vehicle.transform;
		controller.distToGround = 2;
		controller.power = 50;
		vehicle.AddComponent<MotorPitch>();
		return vehicle;
	}

	static void MainMenu()
	{
		new GameObject("Start").AddComponent<SpriteRenderer>().gameObject.AddComponent<Start>();
	}

	static void VehicleLevelSelector()
	{
		var spawner = new GameObject("CarSpawner").AddComponent<CarSpawner>();
		spawner.enabled = false;
		spawner.VehOne = jeep;
		spawner.theSpawn = Kept("SpawnPoint");
		spawner.theSpawn.position = new Vector3(0, 1, 0);

		var chooser = new GameObject("Jeep").AddComponent<CarChooser>();
		chooser.gameObject.AddComponent<Animation>();
		chooser.target = chooser.gameObject;
		chooser.objectWithOtherScript = spawner.transform;
		chooser.is4x4 = true;

		var selector = new GameObject("Level 1 Button").AddComponent<LevelSelector>();
		selector.objectWithOtherScript = spawner.transform;
		selector.LevelSel = Kept("LevelSel");
		selector.levelasync = new GameObject("Loading").AddComponent<LevelLoadAsync>().transform;
		selector.levelasync.gameObject.SetActive(false);
		selector.isLevelOne = true;
	}

	static void LevelOne()
	{
		// Camera.main finds the camera by this tag on an active object.
		var camera = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		camera.orthographicSize = 15;
		var ground = new GameObject("Ground") { tag = "Terrain" }.AddComponent<BoxCollider2D>();
		ground.size = new Vector2(200, 1);
		// The box's top lies at y = -0.5, which is 1.5 below the spawn point at y = 1.
		ground.transform.position = new Vector3(0, -1, 0);

		var score = new GameObject("Score").AddComponent<ScoreSystem>();
		Coin<Coin5cScript>("Coin 5c");
		Coin<Coin25cScript>("Coin 25c");
		Coin<Coin100cScript>("Coin 100c");

		var finish = new GameObject("Finish").AddComponent<YouWon>();
		finish.scoresys = score.gameObject;
		// Starting inactive lets the StarMenu.activeSelf printed in Main show whether the finish
		// turned it on.
		finish.StarMenu = Hidden("StarMenu");
		finish.Star1 = Hidden("Star1");
		finish.Star2 = Hidden("Star2");
		finish.Star3 = Hidden("Star3");
	}

	static Transform Kept(string name)
	{
		var kept = new GameObject(name);
		kept.AddComponent<DontDestroyOnLoad>();
		return kept.transform;
	}

	static void Coin<T>(string name) where T : MonoBehaviour
	{
		var coin = new GameObject(name);
		coin.AddComponent<Collider2D>();
		coin.AddComponent<Animation>();
		coin.AddComponent<T>();
	}

	static GameObject Hidden(string name)
	{
		var hidden = new GameObject(name);
		hidden.SetActive(false);
		return hidden;
	}
}

// Stand-in for the Unity engine: time, input, levels, settings and the host side that plays the
// engine's part for a test or the example (frames, clicks, keys, levels, reset).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<(Object target, float at)> destroys = new List<(Object, float)>();
		internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();
		internal static readonly List<(string name, Action create)> levels = new List<(string, Action)>();
		internal static int frame;
		static float fixedTime;
		public static readonly List<(Rect rect, string text, Texture image, Matrix4x4 matrix)> drawn = new List<(Rect, string, Texture, Matrix4x4)>();
		public static bool quitAsked;
		public static string openedURL;

		public static void AddLevel(string name, Action create) => levels.Add((name, create));

		public static GameObject Prefab(string name)
		{
			var prefab = new GameObject(name);
			scene.Remove(prefab);
			return prefab;
		}

		public static void Click(GameObject target)
		{
			target.SendMessage("OnMouseDown");
			target.SendMessage("OnMouseUp");
			target.SendMessage("OnMouseUpAsButton");
		}

		public static void Hold(KeyCode key) => Input.held.Add(key);

		public static void Release(KeyCode key) => Input.held.Remove(key);

		public static void Press(KeyCode key) => Input.pressed.Add(key);

		public static void PressButton(string buttonName) => Input.buttons.Add(buttonName);

		public static void Frames(int count, float step = 0.02f)
		{
			for (int i = 0; i < count; i++)
				Frame(step);
		}

		public static void Frame(float step = 0.02f)
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			foreach (var behaviour in Behaviours())
				if (!behaviour.started && behaviour.Live)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
				Broadcast("FixedUpdate");
			Broadcast("Update");
			foreach (var routine in routines.ToList())
				if (routines.Contains(routine) && routine.Due)
					routine.Step();
			foreach (var load in loads.ToList())
			{
				loads.Remove(load);
				Application.LoadLevel(load.level);
				load.isDone = true;
			}
			GUI.matrix = Matrix4x4.identity;
			drawn.Clear();
			Broadcast("OnGUI");
			foreach (var due in destroys.Where(d => d.at <= Time.time).ToList())
			{
				destroys.Remove(due);
				DestroyNow(due.target);
			}
			Input.pressed.Clear();
			Input.buttons.Clear();
		}

		static List<MonoBehaviour> Behaviours() => scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();

		static void Broadcast(string message)
		{
			foreach (var behaviour in Behaviours())
				if (behaviour.started && behaviour.Live)
					behaviour.Call(message);
		}

		internal static void DestroyNow(Object target)
		{
			target.destroyed = true;
			if (target is GameObject gameObject)
			{
				scene.Remove(gameObject);
				gameObject.components.ForEach(c => c.destroyed = true);
			}
			else
				((Component)target).gameObject.components.Remove((Component)target);
			routines.RemoveAll(r => r.owner.destroyed);
		}

		public static void Reset()
		{
			scene.Clear();
			routines.Clear();
			destroys.Clear();
			loads.Clear();
			levels.Clear();
			drawn.Clear();
			frame = 0;
			fixedTime = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.held.Clear();
			Input.pressed.Clear();
			Input.buttons.Clear();
			Input.mousePosition = Input.acceleration = default;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			PlayerPrefs.ints.Clear();
			QualitySettings.level = 0;
			AudioListener.volume = 1;
			Physics2D.ignored.Clear();
			Screen.width = 1920;
			Screen.height = 1200;
			GUI.matrix = Matrix4x4.identity;
			quitAsked = false;
			openedURL = null;
		}
	}

	public static class Time
	{
		internal const float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;

		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		A,
		D,
		R,
		S,
		W
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		public static Vector3 mousePosition, acceleration;

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);

		public static bool GetButtonDown(string buttonName) => buttons.Contains(buttonName);
	}

	public class AsyncOperation
	{
		internal string level;

		public bool isDone { get; internal set; }

		/// <summary>
		/// Only 0 or 1 here; Unity reports fractional progress while a level loads.
		/// </summary>
		public float progress => isDone ? 1 : 0;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			int index = Engine.levels.FindIndex(l => l.name == name);
			if (index < 0)
				Console.WriteLine("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
			else
				LoadLevel(index);
		}

		public static void LoadLevel(int index)
		{
			// Unlike Unity, which completes a LoadLevel on the next frame, this unloads the old
			// objects and runs the new level's builder at once.
			foreach (var gameObject in Engine.scene.Where(g => !g.keep).ToList())
				Engine.DestroyNow(gameObject);
			loadedLevel = index;
			loadedLevelName = Engine.levels[index].name;
			Engine.levels[index].create?.Invoke();
		}

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			var operation = new AsyncOperation { level = levelName };
			Engine.loads.Add(operation);
			return operation;
		}

		/// <summary>
		/// Only records the request; Unity quits the running player.
		/// </summary>
		public static void Quit() => Engine.quitAsked = true;

		public static void OpenURL(string url)
		{
			// Records and prints the URL; Unity opens it in the browser.
			Engine.openedURL = url;
			Console.WriteLine("OpenURL: " + url);
		}
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static void SetInt(string key, int value) => ints[key] = value;

		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
	}

	public static class QualitySettings
	{
		internal static int level;

		public static void SetQualityLevel(int index) => level = index;

		public static int GetQualityLevel() => level;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		/// <summary>
		/// Empty here; Unity draws the line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}
}

// Stand-in for the engine's player loop and device (UnityEngine): frames, time, coroutines, scene
// loading, input, saved preferences and the screen. The host fills Engine.scenes and runs frames;
// what a player would see or hear is reported, one line each, through Engine.Say.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>
		/// Real time of one frame, and game time of one fixed (physics) step.
		/// </summary>
		public const float step = 0.02f;

		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static bool quit;
		public static List<string> lines = new List<string>();
		public static Action<string> output;

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> doomed = new List<GameObject>();
		internal static List<Routine> routines = new List<Routine>();
		internal static List<Repeat> repeats = new List<Repeat>();
		internal static double time;
		static double fixedTime;
		static int frame;
		internal static string nextScene;

		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public double wake;
			public int frame;
		}

		internal class Repeat
		{
			public MonoBehaviour owner;
			public string method;
			public double next;
			public float rate;
		}

		public static void Reset()
		{
			objects.Clear();
			doomed.Clear();
			routines.Clear();
			repeats.Clear();
			lines.Clear();
			GUI.draws.Clear();
			Input.Clear();
			Input.acceleration = Vector3.zero;
			Time.timeScale = 1;
			time = fixedTime = frame = 0;
			scene = nextScene = null;
			quit = false;
		}

		public static void Say(string line)
		{
			lines.Add(line);
			output?.Invoke(line);
		}

		/// <summary>
		/// An object outside the scene, to be cloned into it by Object.Instantiate.
		/// </summary>
		public static GameObject Prefab(string name) => new GameObject(name, false);

		public static void Run(float seconds)
		{
			for (int i = (int)Math.Round(seconds / step); i > 0 && !quit; i--)
			{
				Frame();
			}
		}

		public static void Frame()
		{
			frame++;
			Time.deltaTime = step * Time.timeScale;
			time += Time.deltaTime;
			foreach (MonoBehaviour script in Scripts())
			{
				if (!script.started && script.enabled)
				{
					script.started = true;
					Send(script, "Start");
				}
			}
			while (fixedTime + step <= time + 1e-5)
			{
				fixedTime += step;
				Each("FixedUpdate");
				Physics.Step();
			}
			Each("Update");
			foreach (Routine routine in routines.ToArray())
			{
				if (routine.frame < frame && routine.wake <= time + 1e-5)
				{
					Resume(routine);
				}
			}
			repeats.RemoveAll(r => !r.owner.gameObject.inScene);
			foreach (Repeat repeat in repeats.ToArray())
			{
				for (; repeat.next <= time + 1e-5; repeat.next += repeat.rate)
				{
					Send(repeat.owner, repeat.method);
				}
			}
			Each("LateUpdate");
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.enabled && script.started && script.camera != null && script.camera.enabled)
				{
					Send(script, "OnPreCull");
				}
			}
			GUI.draws.Clear();
			Each("OnGUI");
			EndFrame();
		}

		static void EndFrame()
		{
			foreach (GameObject gone in doomed)
			{
				Leave(gone);
			}
			doomed.Clear();
			if (nextScene != null)
			{
				Load(nextScene);
			}
			Input.Clear();
		}

		/// <summary>
		/// Replaces every object not kept by DontDestroyOnLoad with the named scene; a scene missing
		/// from the table is reported and the current one stays.
		/// </summary>
		static void Load(string name)
		{
			nextScene = null;
			if (!scenes.TryGetValue(name, out Action build))
			{
				Say("error: scene " + name + " is not in the table");
				return;
			}
			foreach (GameObject old in objects.ToArray())
			{
				if (!old.kept)
				{
					Leave(old);
				}
			}
			scene = name;
			Say("scene " + name);
			build();
		}

		static void Leave(GameObject gone)
		{
			gone.inScene = false;
			objects.Remove(gone);
			routines.RemoveAll(r => r.owner.gameObject == gone);
		}

		static MonoBehaviour[] Scripts() => Object.FindObjectsOfType<MonoBehaviour>();

		static void Each(string message)
		{
			foreach (MonoBehaviour script in Scripts())
			{
				if (script.enabled && script.started)
				{
					Send(script, message);
				}
			}
		}

		/// <summary>
		/// Calls the named method, public or not and with no parameters, if the component has one; a
		/// method that returns IEnumerator runs as a coroutine.
		/// </summary>
		internal static bool Send(Component part, string message)
		{
			MethodInfo method = part.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
			if (method == null)
			{
				return false;
			}
			if (method.Invoke(part, BindingFlags.DoNotWrapExceptions, null, null, null) is IEnumerator routine)
			{
				((MonoBehaviour)part).StartCoroutine(routine);
			}
			return true;
		}

		internal static bool Send(GameObject target, string message)
		{
			bool received = false;
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
			{
				received |= Send(script, message);
			}
			return received;
		}

		/// <summary>
		/// Runs a coroutine to its next yield and waits for the time it yields.
		/// </summary>
		internal static void Resume(Routine routine)
		{
			routines.Remove(routine);
			if (routine.body.MoveNext())
			{
				routine.wake = time + ((routine.body.Current as WaitForSeconds)?.seconds ?? 0);
				routine.frame = frame;
				routines.Add(routine);
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime;
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.nextScene = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
			Engine.Say("quit");
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>
	/// The host presses keys and touches the screen for one frame; acceleration holds until set again.
	/// </summary>
	public static class Input
	{
		public static Vector3 acceleration;
		static List<KeyCode> keys = new List<KeyCode>();
		static List<Touch> touches = new List<Touch>();

		public static bool GetKeyDown(KeyCode key) => keys.Contains(key);
		public static int touchCount => touches.Count;
		public static Touch GetTouch(int index) => touches[index];

		public static void Press(KeyCode key) => keys.Add(key);
		public static void AddTouch(Vector2 position) => touches.Add(new Touch { phase = TouchPhase.Began, position = position });

		internal static void Clear()
		{
			keys.Clear();
			touches.Clear();
		}
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static int Range(int min, int max) => source.Next(min, max);
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static bool fullScreen;

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
			fullScreen = fullscreen;
			Engine.Say("screen " + width + "x" + height + (fullscreen ? " full screen" : ""));
		}
	}

	/// <summary>
	/// Saved in a small file of key=value lines at path, so values survive a restart.
	/// </summary>
	public static class PlayerPrefs
	{
		public static string path = "PlayerPrefs.txt";

		public static int GetInt(string key) => Read().TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Dictionary<string, int> saved = Read();
			saved[key] = value;
			File.WriteAllLines(path, saved.Select(pair => pair.Key + "=" + pair.Value));
		}

		static Dictionary<string, int> Read()
		{
			if (!File.Exists(path))
			{
				return new Dictionary<string, int>();
			}
			return File.ReadAllLines(path).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]));
		}
	}
}

// The start: does the engine's part for this game on the stand-in. It fills the scene table, loads
// Splash, and turns the player's typed commands into touches, keys, tilt and waiting.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host
{
	public static void Main()
	{
		Engine.output = Console.WriteLine;
		Start();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			switch (words.FirstOrDefault())
			{
				case "tap":
					Tap(string.Join(" ", words.Skip(1)));
					break;
				case "back":
					Back();
					break;
				case "tilt":
					Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
					break;
				case "wait":
					Engine.Run(Number(words[1]));
					break;
				case "look":
					Console.Write(Look());
					break;
				case "quit":
					return;
				default:
					Console.WriteLine("commands: tap NAME, back, tilt X Y, wait SECONDS, look, quit");
					break;
			}
		}
	}

	static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

	public static void Start()
	{
		Scenes.Register();
		Application.LoadLevel("Splash");
		Engine.Frame();
	}

	/// <summary>
	/// A finger touches the screen for one frame where the named object is seen through the
	/// scene's camera.
	/// </summary>
	public static void Tap(string name)
	{
		GameObject target = GameObject.Find(name);
		if (target == null)
		{
			Engine.Say("nothing named " + name + " in " + Engine.scene);
			return;
		}
		Vector3 point = Camera.main.WorldToScreenPoint(target.transform.position);
		Input.AddTouch(new Vector2(point.x, point.y));
		Engine.Frame();
	}

	public static void Back()
	{
		Input.Press(KeyCode.Escape);
		Engine.Frame();
	}

	/// <summary>
	/// The scene, each enabled text with its object's name, the fade overlay's alpha and the
	/// music's volume.
	/// </summary>
	public static string Look()
	{
		string seen = "scene " + Engine.scene + "\n";
		foreach (GUIText text in Object.FindObjectsOfType<GUIText>().Where(t => t.enabled))
		{
			seen += "  " + text.gameObject.name + ": " + text.text + "\n";
		}
		foreach (TextMesh text in Object.FindObjectsOfType<TextMesh>())
		{
			seen += "  " + text.gameObject.name + ": " + text.text + "\n";
		}
		return string.Format(CultureInfo.InvariantCulture, "{0}  fade {1:0.00}, music {2:0.00}\n", seen, Fade(), Music());
	}

	/// <summary>
	/// The alpha of the fade overlay drawn in the last frame, 0 where none was drawn.
	/// </summary>
	public static float Fade() => GUI.draws.Select(d => d.color.a).DefaultIfEmpty(0).Max();

	public static float Music() => GameObject.FindGameObjectsWithTag("music").Select(o => o.GetComponent<AudioSource>().volume).DefaultIfEmpty(0).Max();
}

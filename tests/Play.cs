using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on a fresh stand-in with a saved-preferences file of its own.
/// </summary>
public abstract class Play
{
	protected Play()
	{
		Engine.Reset();
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
	}

	/// <summary>
	/// Starts the host as the program does, then goes straight to the scene and starts it.
	/// </summary>
	protected static void Open(string scene)
	{
		Host.Start();
		Application.LoadLevel(scene);
		Engine.Frame();
		Engine.Frame();
	}

	protected static T Get<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static string Text(string name) => Get<GUIText>(name).text;

	protected static bool Said(string line) => Engine.lines.Contains(line);
}

// The scene table: each scene is the plainest set of objects that its scripts need, with the tags,
// names, references and values that the engine's scene would set. Objects are placed in front of
// the camera so that every button can be tapped and each spawn's arrow meets its target.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Engine.scenes["Splash"] = Splash;
		Engine.scenes["Menu_1"] = Menu;
		Engine.scenes["Menu_Levels"] = Levels;
		Engine.scenes["Menu_Score"] = Score;
		Engine.scenes["Menu_Setup"] = Setup;
		Engine.scenes["Menu_Credits"] = Credits;
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GameObject Place(string name, float x, float y, float z = 0)
	{
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>
	/// The scene's camera, ten units back from the buttons and looking at them.
	/// </summary>
	static GameObject View()
	{
		GameObject view = Place("Camera", 0, 0, -10);
		view.tag = "MainCamera";
		view.AddComponent<Camera>();
		view.AddComponent<MouseToTouch>();
		return view;
	}

	static GameObject Button(string name, float x, float y)
	{
		GameObject button = Place(name, x, y);
		button.AddComponent<Collider>().size = new Vector3(1.5f, 1, 0.2f);
		return button;
	}

	static GameObject MenuButton(string name, float x)
	{
		GameObject button = Button(name, x, 0);
		button.tag = "buttons";
		button.AddComponent<Animation>();
		button.AddComponent<everbodyOut>();
		return button;
	}

	static void Splash()
	{
		View().AddComponent<ScreenLockCamera>();
		GameObject fade = new GameObject("Fade") { tag = "transition" };
		fade.AddComponent<AudioSource>();
		Fade overlay = fade.AddComponent<Fade>();
		overlay.theTexture = new Texture2D { name = "fade" };
		overlay.swoosh_1 = Clip("swoosh");
		GameObject music = new GameObject("MusicMan") { tag = "music" };
		music.AddComponent<AudioSource>();
		music.AddComponent<MusicMan>();
		new GameObject("StartUp").AddComponent<startUp>();
	}

	static void Menu()
	{
		View().AddComponent<timeSet>();
		GameObject icons = new GameObject("Icons");
		icons.AddComponent<Animation>();
		icons.AddComponent<bobbing_icons>();
		MenuButton("Play", -4).AddComponent<selected_Play>();
		MenuButton("Score", -2).AddComponent<selected_Score>();
		MenuButton("Setup", 0).AddComponent<selected_Setup>();
		MenuButton("Credits", 2).AddComponent<selected_Credits>();
		MenuButton("Exit", 4).AddComponent<selected_exit>();
	}

	static void Levels()
	{
		GameObject view = View();
		view.AddComponent<timeSet>();
		view.AddComponent<BackToMenu>();
		MenuButton("Classic", -2).AddComponent<selected_Classic>();
		MenuButton("Locked", 2).AddComponent<selected_Locked>();
	}

	static void Score()
	{
		GameObject view = View();
		view.AddComponent<timeSet>();
		view.AddComponent<BackToMenu>();
		ClassicHighScoresLoader loader = new GameObject("ScoreTable").AddComponent<ClassicHighScoresLoader>();
		loader.HighScore_1 = Row(1, "1st ");
		loader.HighScore_2 = Row(2, "2nd ");
		loader.HighScore_3 = Row(3, "3rd ");
		loader.HighScore_4 = Row(4, "4th ");
		loader.HighScore_5 = Row(5, "5th ");
	}

	static listScores Row(int place, string label)
	{
		GameObject row = Place("HighScore_" + place, 0, 3 - place);
		row.AddComponent<TextMesh>();
		listScores line = row.AddComponent<listScores>();
		line.textPos = label;
		return line;
	}

	static void Setup()
	{
		GameObject view = View();
		view.AddComponent<timeSet>();
		GameObject setup = new GameObject("Setup");
		setup.AddComponent<Animation>();
		setup.AddComponent<SetupScript>();
		setup.AddComponent<BackToMenuSetup>();
	}

	static void Credits()
	{
		GameObject view = View();
		view.AddComponent<timeSet>();
		view.AddComponent<BackToMenu>();
		GameObject credits = new GameObject("Credits");
		credits.AddComponent<Animation>();
		credits.AddComponent<CreditsScript>();
		credits.AddComponent<BackToMainMenu>();
	}
}

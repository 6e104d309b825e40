// The scene table: each scene is the plainest set of objects that its scripts need, with the tags,
// names, references and values that the engine's scene would set. Objects are placed in front of
// the camera so that every button can be tapped and each spawn's arrow meets its target.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// Engine.Load calls each builder after every object not kept by DontDestroyOnLoad has left
		// and Engine.scene has been set, so a builder only adds objects; anything the scripts look
		// up by name or tag must be created here.
		Engine.scenes["Splash"] = Splash;
		Engine.scenes["Menu_1"] = Menu;
		Engine.scenes["Menu_Levels"] = Levels;
		Engine.scenes["Menu_Score"] = Score;
		Engine.scenes["Menu_Setup"] = Setup;
		Engine.scenes["Menu_Credits"] = Credits;
		Engine.scenes["GameClassic"] = GameClassic;
	}

	/// <summary>
	/// A clip carries nothing but its name, and AudioSource.PlayOneShot reports that name, so these
	/// strings are what shows up in the sound lines.
	/// </summary>
	static AudioClip Clip(string name) => new AudioClip { name = name };

	static GameObject Place(string name, float x, float y, float z = 0)
	{
		// The public constructor puts the object in the scene at once, so each component added
		// afterwards gets Awake as it is added.
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, z);
		return made;
	}

	/// <summary>
	/// The scene's camera, ten units back from the buttons and looking at them.
	/// </summary>
	static GameObject View()
	{
		// With identity rotation the camera looks along +z at the buttons on z 0, and the
		// MainCamera tag is how Camera.main finds it; Camera.main takes the first object with that
		// tag. On the 800x480 screen, a button at x -4 projects to screen x (1 - 1.732 / 1.667 * 4
		// / 10) * 400 ≈ 233.7 and screen y 240.
		GameObject view = Place("Camera", 0, 0, -10);
		view.tag = "MainCamera";
		view.AddComponent<Camera>();
		view.AddComponent<MouseToTouch>();
		return view;
	}

	static GameObject Button(string name, float x, float y)
	{
		GameObject button = Place(name, x, y);
		// The colliders are 1.5 wide and the buttons stand 2 apart in x, so neighbouring buttons
		// leave a 0.5 gap and a tap hits only one.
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
		// Host.Music reads the AudioSource volume of objects tagged music, so MusicMan's object
		// needs both that tag and that component.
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
		// The rows run from y 2 for 1st down to y -2 for 5th, one unit apart; Host.Look lists
		// their TextMesh texts under these names.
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

	static GameObject Text(string name, string text, float y)
	{
		GameObject shown = Place(name, 0, y);
		shown.AddComponent<GUIText>().text = text;
		return shown;
	}

	/// <summary>
	/// Targets stand twenty units from the camera; each thumb button fires from a spawn below its
	/// target, and Retry and Menu sit above the play, their colliders off until the round ends.
	/// </summary>
	static void GameClassic()
	{
		View().AddComponent<timeSet>();
		GameObject tune = new GameObject("InGameAudio");
		tune.AddComponent<AudioSource>();
		tune.AddComponent<inGameAudio>();

		// The scripts here are linked by fields rather than found, so each object must exist
		// before the field that points to it is set.
		targetHitScale logo = Place("Logo_1", 0, 4).AddComponent<targetHitScale>();
		GameEndScore finalScore = Text("FinalScore", "", 1).AddComponent<GameEndScore>();
		ClassicHighScores table = Text("HighScore", "0", 5).AddComponent<ClassicHighScores>();
		table.endCurrentScore = finalScore;
		countScore score = Text("Score", "0", 5).AddComponent<countScore>();
		score.Logo_1 = logo;
		score.HighScore = table;
		GameObject timer = Text("Timer", "60", 5);
		timer.AddComponent<AudioSource>();
		classicRank clock = timer.AddComponent<classicRank>();
		clock.HighScore = table;
		clock.scoreGUI = score;
		clock.endTune = Clip("endTune");
		clock.countDownVoice = Clip("countDownVoice");

		// The targets hang from this object through transform.parent, which is how Transform.Find
		// on it finds them by name.
		Transform targets = new GameObject("Targets").AddComponent<Targs_control>().transform;
		Target<leftTrigger>("targ_left", -4, targets, score);
		Target<midTrigger>("targ_mid", 0, targets, score);
		Target<rightTrigger>("targ_right", 4, targets, score);

		// The prefab stays outside the scene, so it gets no messages. Instantiate on rocket clones
		// every component except Transform into a new object and returns that clone's Rigidbody.
		GameObject arrow = Engine.Prefab("arrow");
		Rigidbody rocket = arrow.AddComponent<Rigidbody>();
		arrow.AddComponent<Collider>().size = new Vector3(0.2f, 0.2f, 1);
		arrow.AddComponent<killArrow>();
		Thumb("FireLeft", -4, rocket);
		Thumb("FireMid", 0, rocket);
		Thumb("FireRight", 4, rocket);

		GameObject highScoreText = Text("HighScoreText", "New high score!", 2);
		highScoreText.tag = "highscoreGUI";
		// Host.Look lists only enabled GUITexts, so this line stays hidden from it until something
		// enables it.
		highScoreText.GetComponent<GUIText>().enabled = false;
		highScoreText.AddComponent<showHideEndText>();
		Hidden("HighScoreBadge", "highscoreGUI");
		Hidden("EndBackdrop", "endGameGui");
		GameObject retry = Button("Retry", -2, 3);
		retry.tag = "endGameGui";
		retry.GetComponent<Collider>().enabled = false;
		Retry again = retry.AddComponent<Retry>();
		again.timerGUI = clock;
		again.scoreGUI = score;
		GameObject menu = Button("Menu", 2, 3);
		menu.tag = "endGameGui";
		menu.GetComponent<Collider>().enabled = false;
		menu.AddComponent<menu>().HighScore = table;
	}

	/// <summary>
	/// A target and its trigger script; the three trigger scripts share their field names.
	/// </summary>
	static void Target<T>(string name, float x, Transform targets, countScore score) where T : MonoBehaviour
	{
		// At z 10 a 2x2 target is centred on y 0, the height each spawn's direction reaches.
		GameObject target = Place(name, x, 0, 10);
		target.tag = "targ";
		target.transform.parent = targets;
		target.AddComponent<Collider>().size = new Vector3(2, 2, 0.5f);
		target.AddComponent<AudioSource>();
		target.AddComponent<Animation>();
		// The fields are bound by name at run time; a trigger type without one of them throws when
		// that line runs.
		dynamic trigger = target.AddComponent<T>();
		trigger.target = score;
		trigger.openUp = Clip("openUp");
		trigger.closeDown = Clip("closeDown");
		trigger.bell = Clip("bell");
	}

	/// <summary>
	/// A thumb button and the spawn it fires from, two units below its target and facing it.
	/// </summary>
	static void Thumb(string name, float x, Rigidbody rocket)
	{
		GameObject spawn = Place(name + "Spawn", x, -2);
		// Rising 2 in y over 10 in z takes the line from the spawn at (x, -2, 0) to the target
		// centre at (x, 0, 10); LookRotation keeps the spawn's x axis level.
		spawn.transform.forward = new Vector3(0, 2, 10);
		spawn.AddComponent<AudioSource>();
		Arrow shooter = spawn.AddComponent<Arrow>();
		shooter.rocket = rocket;
		shooter.shoot = Clip("shoot");
		// At y -5 and 10 units from the camera, the button's screen y is (1 - 1.732 * 5 / 10) *
		// 240 ≈ 32, still on screen.
		GameObject thumb = Button(name, x, -5);
		thumb.AddComponent<GUITexture>();
		thumb.AddComponent<ThumbFire>().spawn = shooter;
	}

	static void Hidden(string name, string tag)
	{
		GameObject shown = new GameObject(name) { tag = tag };
		// The disabled GUITexture keeps the object from showing until it is enabled.
		shown.AddComponent<GUITexture>().enabled = false;
		shown.AddComponent<showHideEndTexture>();
	}
}

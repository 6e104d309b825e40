/*
 * Drives the menu scenes through Host by tapping named buttons, pressing back and running the
 * engine for measured spans. It checks the scene name, time scale, fade and music levels, and the
 * lines the engine logs. Most timing asserts come in pairs that straddle a moment, one just before
 * and one just after, so each pins a scene change or quit to within a few hundredths of a second.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menu screens, through the host's scenes as a player taps and presses back.
/// </summary>
public class MenuTests : Play
{
	[Fact]
	public void SplashFadesAroundLoadingTheMenuAfterFiveSeconds()
	{
		Host.Start();
		// At 3.5 s the fade must be partway and the music full, and the menu must load between 4.9
		// s and 5.1 s, after which the fade climbs again.
		Engine.Run(3.5f);
		Assert.InRange(Host.Fade(), 0.3f, 0.7f);
		Assert.Equal(1, Host.Music());
		Engine.Run(1.4f);
		Assert.Equal("Splash", Engine.scene);
		Engine.Run(0.2f);
		Assert.Equal("Menu_1", Engine.scene);
		Engine.Run(0.4f);
		Assert.InRange(Host.Fade(), 0.5f, 0.95f);
	}

	[Theory]
	[InlineData("Play", "Menu_Levels")]
	[InlineData("Score", "Menu_Score")]
	[InlineData("Setup", "Menu_Setup")]
	[InlineData("Credits", "Menu_Credits")]
	public void MenuButtonLoadsItsScene(string button, string scene)
	{
		Open("Menu_1");
		// Waits 1.1 s so the menu is ready before the tap.
		Engine.Run(1.1f);
		Host.Tap(button);
		Assert.True(Said("animation out (Play)") && Said("animation out (Exit)") && Said("sound swoosh (Fade)"));
		// The tap slows time to 0.7, and the scene must change between 0.68 s and 0.74 s of engine
		// time later, with time back to 1 one frame after the load.
		Assert.Equal(0.7f, Time.timeScale);
		Engine.Run(0.68f);
		Assert.Equal("Menu_1", Engine.scene);
		Engine.Run(0.06f);
		Assert.Equal(scene, Engine.scene);
		Engine.Frame();
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ExitFadesTheMusicThenQuits()
	{
		Host.Start();
		// 6.2 s is past the splash's move to Menu_1, so Exit is on screen to tap.
		Engine.Run(6.2f);
		Host.Tap("Exit");
		// The quit lands between 2.7 s and 2.9 s, while the music is low but not yet silent.
		Engine.Run(2.7f);
		Assert.False(Engine.quit);
		Assert.InRange(Host.Music(), 0.01f, 0.2f);
		Engine.Run(0.2f);
		Assert.True(Engine.quit);
		Assert.True(Host.Music() < 0.05f);
	}

	[Fact]
	public void LockedReturnsToTheMainMenu()
	{
		Open("Menu_Levels");
		Host.Tap("Play");
		// A tap on a name the scene lacks only logs a line, so the test goes on.
		Assert.True(Said("nothing named Play in Menu_Levels"));
		Host.Tap("Locked");
		Engine.Run(0.74f);
		Assert.Equal("Menu_1", Engine.scene);
	}

	[Fact]
	public void ClassicFadesTheMusicAndStartsTheRoundAfterTwoSeconds()
	{
		Open("Menu_Levels");
		Engine.Run(2);
		Host.Tap("Classic");
		// The round scene loads between 1.9 s and 2.1 s after the tap, with the music nearly faded
		// by then.
		Engine.Run(1.9f);
		Assert.Equal("Menu_Levels", Engine.scene);
		Assert.InRange(Host.Music(), 0.01f, 0.2f);
		Engine.Run(0.2f);
		Assert.Equal("GameClassic", Engine.scene);
	}

	[Theory]
	[InlineData("Menu_Levels", "MusicMan")]
	[InlineData("GameClassic", "InGameAudio")]
	public void FadeOutOvertakesAnUnfinishedFadeIn(string scene, string music)
	{
		Open(scene);
		Engine.Run(1);
		// Sent one second in, while the fade-in is unfinished; the volume must still reach near
		// zero within 1.2 s.
		GameObject.Find(music).SendMessage("fadeOutTime");
		Engine.Run(1.2f);
		Assert.True(Get<AudioSource>(music).volume < 0.05f);
	}

	[Theory]
	[InlineData("Menu_Levels", 0.5f)]
	[InlineData("Menu_Score", 0.5f)]
	[InlineData("Menu_Credits", 0.5f)]
	[InlineData("Menu_Setup", 1.5f)]
	public void BackKeyReturnsToTheMainMenu(string scene, float wait)
	{
		Open(scene);
		Host.Back();
		// The return must fall between wait - 0.04 and wait + 0.02 seconds.
		Engine.Run(wait - 0.04f);
		Assert.Equal(scene, Engine.scene);
		Engine.Run(0.06f);
		Assert.Equal("Menu_1", Engine.scene);
	}

	[Fact]
	public void CreditsAnimateAndReturnByThemselves()
	{
		Open("Menu_Credits");
		Engine.Run(1);
		Assert.True(Said("animation in (Credits)"));
		// The out animation starts between 3.9 s and 4.1 s, and the return between 11.4 s and 11.5
		// s.
		Engine.Run(2.9f);
		Assert.False(Said("animation out (Credits)"));
		Engine.Run(0.2f);
		Assert.True(Said("animation out (Credits)"));
		Engine.Run(7.3f);
		Assert.Equal("Menu_Credits", Engine.scene);
		Engine.Run(0.1f);
		Assert.Equal("Menu_1", Engine.scene);
	}

	[Fact]
	public void ScoreScreenListsTheSavedSlots()
	{
		Open("Menu_Score");
		Engine.Run(0.2f);
		// With nothing saved, slot one shows 0.
		Assert.Equal(" 1st 0", Get<TextMesh>("HighScore_1").text);
		for (int i = 1; i <= 5; i++)
		{
			PlayerPrefs.SetInt("savedCHS" + i, 60 - 10 * i);
		}
		Application.LoadLevel("Menu_Score");
		Engine.Run(0.2f);
		// Just after a reload the text is still empty and fills by 0.24 s, listing 50 down to 10.
		Assert.Equal("", Get<TextMesh>("HighScore_1").text);
		Engine.Run(0.04f);
		Assert.Equal(" 1st 50", Get<TextMesh>("HighScore_1").text);
		Assert.Equal(" 5th 10", Get<TextMesh>("HighScore_5").text);
	}

	[Fact]
	public void SetupPlaysItsEntry()
	{
		Open("Menu_Setup");
		// The two frames that Open runs are enough for the entry to play.
		Assert.True(Said("animation in (Setup)") && Said("sound swoosh (Fade)"));
	}
}

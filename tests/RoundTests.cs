/*
 * Plays the Classic round in GameClassic by tapping thumb buttons and pressing back, then reads
 * target, score, timer and high-score state from the scene's components. Targets are read through
 * dynamic, so isOpen and gameOver are looked up at run time on the first MonoBehaviour each target
 * object holds. OpenTarget and HitOpenTarget form the shared path to one point: wait for a target
 * to open, tap the thumb at the same index, then allow 1.2 s for the arrow to land.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The Classic round, through the host's GameClassic scene as a player taps and waits.
/// </summary>
public class RoundTests : Play
{
	/// <summary>
	/// Matched to Thumbs by index, which Thumb relies on.
	/// </summary>
	static readonly string[] Targets = { "targ_left", "targ_mid", "targ_right" };
	static readonly string[] Thumbs = { "FireLeft", "FireMid", "FireRight" };

	/// <summary>
	/// A missing member fails only when the test reaches it, as a runtime binder error.
	/// </summary>
	static dynamic Trigger(string target) => GameObject.Find(target).GetComponent<MonoBehaviour>();

	/// <summary>
	/// Runs frames until a target has opened, and names it.
	/// </summary>
	static string OpenTarget()
	{
		// The 2000-frame cap turns a target that never opens into a named failure instead of a
		// hang.
		for (int frame = 0; frame < 2000; frame++)
		{
			string open = Targets.FirstOrDefault(t => (bool)Trigger(t).isOpen);
			if (open != null)
			{
				return open;
			}
			Engine.Frame();
		}
		throw new Xunit.Sdk.XunitException("no target opened");
	}

	/// <summary>
	/// An unknown name gives index -1, which throws.
	/// </summary>
	static string Thumb(string target) => Thumbs[Array.IndexOf(Targets, target)];

	static void HitOpenTarget()
	{
		Host.Tap(Thumb(OpenTarget()));
		Engine.Run(1.2f);
	}

	static int[] Rank(ClassicHighScores table, int score)
	{
		table.currentScore = score;
		table.StartCoroutine(table.isHigher());
		// 2.1 s lets the isHigher coroutine finish before the five slots are read.
		Engine.Run(2.1f);
		return new[] { table.scoreCHS1, table.scoreCHS2, table.scoreCHS3, table.scoreCHS4, table.scoreCHS5 };
	}

	[Fact]
	public void ScoresRankIntoTheFiveSlots()
	{
		for (int i = 1; i <= 5; i++)
		{
			PlayerPrefs.SetInt("savedCHS" + i, 60 - 10 * i);
		}
		Open("GameClassic");
		ClassicHighScores table = Get<ClassicHighScores>("HighScore");
		// Saved table 50,40,30,20,10: 35 enters third and 10 drops; 20 only ties the last slot and
		// changes nothing; 60 goes first and 20 drops.
		Assert.Equal(new[] { 50, 40, 35, 30, 20 }, Rank(table, 35));
		Assert.Equal(new[] { 50, 40, 35, 30, 20 }, Rank(table, 20));
		Assert.Equal(new[] { 60, 50, 40, 35, 30 }, Rank(table, 60));
	}

	[Fact]
	public void TargetsOpenAsChosenEveryThreeSeconds()
	{
		Open("GameClassic");
		Targs_control control = Get<Targs_control>("Targets");
		for (int i = 0; i < 5; i++)
		{
			// 0.6 s into each three-second cycle, the open flags must match the control's choice.
			Engine.Run(0.6f);
			Assert.Equal(new[] { control.trigLeft, control.trigMid, control.trigRight }, Targets.Select(t => (bool)Trigger(t).isOpen));
			Engine.Run(2.4f);
		}
	}

	[Fact]
	public void AnArrowScoresOncePerOpening()
	{
		Open("GameClassic");
		string target = OpenTarget();
		Host.Tap(Thumb(target));
		// The second tap must not score again, so the score reads 1.
		Host.Tap(Thumb(target));
		Assert.True(Said("sound shoot (" + Thumb(target) + "Spawn)"));
		Engine.Run(1.2f);
		Assert.True(Said("sound bell (" + target + ")"));
		Assert.Equal("1", Text("Score"));
		Assert.Equal(1, Get<Transform>("Logo_1").localScale.x, 4);
		Engine.Run(0.4f);
		Assert.False((bool)Trigger(target).isOpen);
		// A tap after the target closes adds nothing.
		Host.Tap(Thumb(target));
		Engine.Run(1.2f);
		Assert.Equal("1", Text("Score"));
		Engine.Run(3.7f);
		// An arrow clone remains 4.9 s after the last shot and none by 5.1 s.
		Assert.NotNull(GameObject.Find("arrow(Clone)"));
		Engine.Run(0.2f);
		Assert.Null(GameObject.Find("arrow(Clone)"));
	}

	[Fact]
	public void ClockCountsDownAndBackEndsTheRound()
	{
		Open("GameClassic");
		Assert.Equal("59", Text("Timer"));
		Engine.Run(1);
		Assert.Equal("58", Text("Timer"));
		// 1 + 47 + 1 s after the first read gives 59 - 49 = 10, where the countdown voice first
		// plays.
		Engine.Run(47);
		Assert.False(Said("sound countDownVoice (Timer)"));
		Engine.Run(1);
		Assert.Equal("10", Text("Timer"));
		Assert.True(Said("sound countDownVoice (Timer)"));
		Host.Back();
		Engine.Run(1);
		Assert.Equal("0", Text("Timer"));
		Assert.True((bool)Trigger("targ_mid").gameOver);
	}

	[Fact]
	public void RoundEndShowsTheScoreAndEntersAHighScore()
	{
		Open("GameClassic");
		HitOpenTarget();
		Host.Back();
		Engine.Run(1);
		Assert.Equal("1", Text("FinalScore"));
		Assert.False(Get<GUIText>("HighScoreText").enabled);
		// The high-score text appears only after 2.1 more seconds, and 1 takes slot one because
		// nothing was saved.
		Engine.Run(2.1f);
		Assert.True(Get<GUIText>("HighScoreText").enabled && Get<GUITexture>("HighScoreBadge").enabled);
		Assert.Equal(1, Get<ClassicHighScores>("HighScore").scoreCHS1);
		Assert.True(Said("sound endTune (Timer)"));
		Assert.True(Get<Collider>("Retry").enabled && Get<Collider>("Menu").enabled && Get<GUITexture>("EndBackdrop").enabled);
		Engine.Run(6);
		Assert.DoesNotContain(Targets, t => (bool)Trigger(t).isOpen);
	}

	[Fact]
	public void RetryStartsAFreshRound()
	{
		Open("GameClassic");
		HitOpenTarget();
		Host.Back();
		Engine.Run(4);
		Host.Tap("Retry");
		Assert.False(Get<GUIText>("HighScoreText").enabled || Get<GUITexture>("EndBackdrop").enabled || Get<Collider>("Retry").enabled);
		Assert.Equal("0", Text("Score"));
		// Retry resets the clock to 60.
		Assert.Equal(60, Get<classicRank>("Timer").time);
		OpenTarget();
		Host.Back();
		Engine.Run(4);
		Assert.Equal("0", Text("FinalScore"));
		Assert.False(Get<GUIText>("HighScoreText").enabled);
	}

	[Fact]
	public void MenuSavesTheTableForTheScoreScreen()
	{
		Open("GameClassic");
		HitOpenTarget();
		Host.Back();
		Engine.Run(4);
		Host.Tap("Menu");
		// The slot is saved at the tap, before the fade and load.
		Assert.Equal(1, PlayerPrefs.GetInt("savedCHS1"));
		Engine.Run(1);
		Assert.True(Host.Fade() > 0.9f && Host.Music() > 0.4f);
		Engine.Run(1.1f);
		Assert.Equal("Menu_1", Engine.scene);
		// The saved slot is expected to survive Engine.Reset and show on the score screen.
		Engine.Reset();
		Open("Menu_Score");
		Engine.Run(0.2f);
		Assert.Equal(" 1st 1", Get<TextMesh>("HighScore_1").text);
	}
}

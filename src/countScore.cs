/*
 * Counts collisions into score, shows it in this object's GUIText, pulses Logo_1 on each hit, and
 * on sendScore hands the total to HighScore.
 */
using System;

[Serializable]
public class countScore : UnityEngine.MonoBehaviour
{
	public int score;
	public targetHitScale Logo_1;
	public ClassicHighScores HighScore;

	public virtual void hitCount()
	{
		// The coroutine runs on Logo_1, not on this object.
		Logo_1.StartCoroutine_Auto(Logo_1.hitScale());
		score++;
		guiText.text = "" + score;
	}

	public virtual void resetScore()
	{
		score = 0;
		guiText.text = "" + score;
	}

	public virtual void OnCollisionEnter()
	{
		hitCount();
	}

	public virtual void sendScore()
	{
		HighScore.currentScore = score;
	}

	public virtual void Main()
	{
	}
}

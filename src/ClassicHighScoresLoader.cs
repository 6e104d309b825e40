/*
 * Reads the five saved classic scores from the same PlayerPrefs keys that ClassicHighScores
 * writes, and hands place one to HighScore_1 through place five to HighScore_5. A key that was
 * never saved reads as 0.
 */
using UnityEngine;

[System.Serializable]
public class ClassicHighScoresLoader : MonoBehaviour
{
	public int scoreCHS1 = 0;
	public int scoreCHS2 = 0;
	public int scoreCHS3 = 0;
	public int scoreCHS4 = 0;
	public int scoreCHS5 = 0;
	
	public int ladderCount = 0;
	
	public UnityScript.Lang.Array ClassicHS = new UnityScript.Lang.Array();
	
	public listScores HighScore_1;
	public listScores HighScore_2;
	public listScores HighScore_3;
	public listScores HighScore_4;
	public listScores HighScore_5;
	
	public virtual void Start()
	{
		loadDetails() ;
		ladderCount = 0;
		ClassicHS.length = 5;
		
		// listScores reads its score only after a 0.2 second wait, which gives this Start time to
		// set it.
		HighScore_1.score = scoreCHS1;
		HighScore_2.score = scoreCHS2;
		HighScore_3.score = scoreCHS3;
		HighScore_4.score = scoreCHS4;
		HighScore_5.score = scoreCHS5;
	}
	
	public virtual void loadDetails()
	{
		scoreCHS1 = PlayerPrefs.GetInt("savedCHS1");
		scoreCHS2 = PlayerPrefs.GetInt("savedCHS2");
		scoreCHS3 = PlayerPrefs.GetInt("savedCHS3");
		scoreCHS4 = PlayerPrefs.GetInt("savedCHS4");
		scoreCHS5 = PlayerPrefs.GetInt("savedCHS5");
	}
	
}

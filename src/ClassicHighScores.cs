/*
 * Keeps a five-place classic high-score table in PlayerPrefs, ranks the score a caller puts in
 * currentScore, and ends the level. Start loads the saved table and shows place one on this
 * GUIText. isHigher counts how many places the score beats, shows it through GameEndScore, and on
 * a new record reveals every highscoreGUI object after two seconds, then calls reList to shift the
 * table. endGame writes the table back before fading out and loading Menu_1, so a new entry is
 * only kept on disk if endGame runs.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ClassicHighScores : MonoBehaviour
{
	public int scoreCHS1 = 0;
	public int scoreCHS2 = 0;
	public int scoreCHS3 = 0;
	public int scoreCHS4 = 0;
	public int scoreCHS5 = 0;
	
	public int ladderCount = 0;
	public int currentScore = 0;
	public bool isHighScore = false;
	
	public UnityScript.Lang.Array ClassicHS = new UnityScript.Lang.Array();
	
	public GameEndScore endCurrentScore;
	
	public virtual void Start()
	{
		guiText.text = string.Empty + scoreCHS1;
		loadDetails() ;
		ladderCount = 0;
		ClassicHS.length = 5;
		
		guiText.text = string.Empty + scoreCHS1;
	}
	
	/// <summary>
	/// Checks places from the bottom up and stops at the first one not beaten, and a tie does not
	/// count. Example: a table of 50, 40, 30, 20, 10 and a score of 35 gives ladderCount 3, since
	/// 35 beats 10, 20 and 30 but not 40.
	/// </summary>
	public virtual IEnumerator isHigher()
	{
		if(currentScore > scoreCHS5)
		{
			ladderCount = ladderCount + 1;
			isHighScore = true;
			if(currentScore > scoreCHS4)
			{
				ladderCount = ladderCount + 1;
				if(currentScore > scoreCHS3)
				{
					ladderCount = ladderCount + 1;
					if(currentScore > scoreCHS2)
					{
						ladderCount = ladderCount + 1;
						if(currentScore > scoreCHS1)
						{
							ladderCount = ladderCount + 1;
						}
					}
				}
			}
		}
		endCurrentScore.cs = currentScore;
		endCurrentScore.currentScore();
		if(isHighScore)
		{
			// reList runs after this wait, so on a record the table shifts only once the two
			// seconds pass.
			yield return new WaitForSeconds(2);
			GameObject[] highscoreGUIs  = null;
			highscoreGUIs = GameObject.FindGameObjectsWithTag("highscoreGUI");
			for (int i = 0; i < highscoreGUIs.Length; i = i+1)
			{
				highscoreGUIs[i].SendMessage("show");
			}
		}
		reList();		
	}
	
	/// <summary>
	/// With ladderCount 3 from the example, 20 moves to place five, 30 to place four, 35 goes in
	/// place three, and the old fifth score of 10 is dropped. A count of 0 leaves the table as it
	/// is.
	/// </summary>
	public virtual void reList()
	{
		if (ladderCount == 1) scoreCHS5 = currentScore;
		if (ladderCount == 2) 
		{
			scoreCHS5 = scoreCHS4;
			scoreCHS4 = currentScore;
		}
		if (ladderCount == 3) 
		{
			scoreCHS5 = scoreCHS4;
			scoreCHS4 = scoreCHS3;
			scoreCHS3 = currentScore;
		}
		if (ladderCount == 4) 
		{
			scoreCHS5 = scoreCHS4;
			scoreCHS4 = scoreCHS3;
			scoreCHS3 = scoreCHS2;
			scoreCHS2 = currentScore;
		}
		if (ladderCount == 5)
		{
			scoreCHS5 = scoreCHS4;
			scoreCHS4 = scoreCHS3;
			scoreCHS3 = scoreCHS2;
			scoreCHS2 = scoreCHS1;
			scoreCHS1 = currentScore;
		}
		// The counters are cleared so the next call to isHigher starts from zero.
		ladderCount = 0;
		isHighScore = false;
		
		guiText.text = string.Empty + scoreCHS1;
	}
	
	public virtual void loadDetails()
	{
		scoreCHS1 = PlayerPrefs.GetInt("savedCHS1");
		scoreCHS2 = PlayerPrefs.GetInt("savedCHS2");
		scoreCHS3 = PlayerPrefs.GetInt("savedCHS3");
		scoreCHS4 = PlayerPrefs.GetInt("savedCHS4");
		scoreCHS5 = PlayerPrefs.GetInt("savedCHS5");
	}
	
	public virtual void saveDetails()
	{
		PlayerPrefs.SetInt("savedCHS1", scoreCHS1);
		PlayerPrefs.SetInt("savedCHS2", scoreCHS2);
		PlayerPrefs.SetInt("savedCHS3", scoreCHS3);
		PlayerPrefs.SetInt("savedCHS4", scoreCHS4);
		PlayerPrefs.SetInt("savedCHS5", scoreCHS5);
	}
	
	public virtual IEnumerator endGame()
	{
		// Saving comes first so the table is stored before the scene change.
		saveDetails();
		GameObject[] fadeOut = null;
		fadeOut = GameObject.FindGameObjectsWithTag("transition");
		
		for (int i = 0; i < fadeOut.Length; i = i+1) 
		{
			fadeOut[i].SendMessage("endLevelTrans");
		}
		
		GameObject[] fadeMusic = null;
		fadeMusic = GameObject.FindGameObjectsWithTag("music");
		
		for (int j = 0; j < fadeMusic.Length; j = j+1) 
		{
			fadeMusic[j].SendMessage("fadeInTime");
		}
		yield return new WaitForSeconds(2);
		Application.LoadLevel("Menu_1");		
	}

}

/*
 * Shows the score that ClassicHighScores puts in cs on this GUIText when currentScore is called.
 */
using UnityEngine;

[System.Serializable]
public class GameEndScore : MonoBehaviour
{
	public int cs;
	
	public virtual void currentScore()
	{
		guiText.text = string.Empty + cs;
	}
	
}

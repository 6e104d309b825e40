/*
 * A retry button whose collider is switched by show and hide, so it only takes clicks while shown.
 * A click hides every highscoreGUI and endGameGui object by message, then resets the score through
 * countScore and restarts through classicRank.
 */
using UnityEngine;

[System.Serializable]
public class Retry : MonoBehaviour
{
	
	public classicRank timerGUI;
	public countScore scoreGUI;
	
	public virtual void show()
	{
		collider.enabled = true;
	}
	
	public virtual void hide()
	{
		collider.enabled = false;
	}
	
	public virtual void OnMouseDown()
	{
		GameObject[] highscoreGUIs  = null;
		highscoreGUIs = GameObject.FindGameObjectsWithTag("highscoreGUI");
		for (int i = 0; i < highscoreGUIs.Length; i = i+1)
		{
			highscoreGUIs[i].SendMessage("hide");
		}
		GameObject[] endGameGuis  = null;
		endGameGuis = GameObject.FindGameObjectsWithTag("endGameGui");
		for (int j = 0; j < endGameGuis.Length; j = j+1) 
		{
			endGameGuis[j].SendMessage("hide");
			
		}
		scoreGUI.resetScore();
		timerGUI.again();
	}
	
}

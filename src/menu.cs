/*
 * A menu button whose collider is switched by show and hide. A click runs
 * ClassicHighScores.endGame as a coroutine on that component, which saves the scores and leaves
 * for the menu.
 */
using UnityEngine;

[System.Serializable]
public class menu : MonoBehaviour
{
	public ClassicHighScores HighScore;
	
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
		HighScore.StartCoroutine_Auto(HighScore.endGame());
		
	}
	
}

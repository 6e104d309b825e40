/*
 * Shows one high-score row on its TextMesh, with textPos in front, after a 0.2 second wait so that
 * score can be set first. newScores redraws the score without textPos.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class listScores : MonoBehaviour
{
	public int score = 0;
	public string textPos = "number";
	public TextMesh textMesh;
	
	public virtual IEnumerator Start()
	{
		textMesh = (gameObject.GetComponent(typeof(TextMesh)) as TextMesh);
		yield return new WaitForSeconds(0.2f);
		
		textMesh.text = " " + textPos + score;
		
	}
	
	public virtual void newScores()
	{
		textMesh.text = " " + score;
		
	}
	
}

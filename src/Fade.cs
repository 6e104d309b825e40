/*
 * Fades a full-screen texture in and out and keeps itself alive across level loads. sceneTrans and
 * endLevelTrans set transIn, which raises fade by 0.02 each physics step up to 1. Two seconds
 * later they set transOut, which lowers fade back to 0. OnGUI draws theTexture with fade as its
 * alpha.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Fade : MonoBehaviour
{
	public float fade = 0;
	public Texture2D theTexture;
	
	public bool transIn;
	public bool transOut;
	
	public AudioClip swoosh_1;
	
	public virtual void Start()
	{
		transOut = true;
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void menuTrans()
	{
		audio.PlayOneShot(swoosh_1);
	}
	
	public virtual IEnumerator sceneTrans()
	{
		transIn = true;
		audio.PlayOneShot(swoosh_1);
		yield return new WaitForSeconds(2);
		transOut = true;
		
	}
	
	public virtual IEnumerator endLevelTrans()
	{
		transIn = true;
		yield return new WaitForSeconds(2);
		transOut = true;
		
	}
	
	public virtual void FixedUpdate()
	{
		if (transIn)
		{
			if (fade < 1)
			{
				// Raising clears transOut and lowering clears transIn, so whichever flag is set
				// last takes over.
				transOut = false;
				fade = fade + 0.02f;
			}
		}
		if (transOut)
		{
			if (fade > 0)
			{
				transIn = false;
				fade = fade - 0.02f;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		if (fade > 0)
		{
			GUI.color = Color.white;
			Color tempColor = GUI.color;
			tempColor.a = fade;
			GUI.color = tempColor;
			GUI.DrawTexture( new Rect(0, 0, 5000, 5000),theTexture); 
			GUI.color = Color.white;
		}
	}
	
}

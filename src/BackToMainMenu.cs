/*
 * After a fixed 11.5-second pause, tells every object tagged buttons to run outAni and every
 * object tagged transition to run menuTrans, then loads the Menu_1 scene.
 */
using System.Collections;
using System;

[Serializable]
public class BackToMainMenu : UnityEngine.MonoBehaviour
{
	public virtual IEnumerator Start()
	{
		// Start runs as a coroutine, so this pause delays everything below it.
		yield return new UnityEngine.WaitForSeconds(11.5f);
		UnityEngine.GameObject[] buttons = default(UnityEngine.GameObject[]);
		buttons = UnityEngine.GameObject.FindGameObjectsWithTag("buttons");
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].SendMessage("outAni");
		}
		UnityEngine.GameObject[] trans = default(UnityEngine.GameObject[]);
		trans = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
		for (int i = 0; i < trans.Length; i++)
		{
			trans[i].SendMessage("menuTrans");
		}
		// The scene loads in the same frame the messages are sent.
		UnityEngine.Application.LoadLevel("Menu_1");
	}

	public virtual void Main()
	{
	}
}

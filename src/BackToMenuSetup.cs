/*
 * Each frame watches for the Escape key; on a press it tells button-tagged objects to run outAni
 * and transition-tagged objects to run menuTrans, then loads Menu_1 1.5 seconds later.
 */
using System.Collections;
using System;

[Serializable]
public class BackToMenuSetup : UnityEngine.MonoBehaviour
{
	public virtual void Update()
	{
		if (UnityEngine.Input.GetKeyDown(UnityEngine.KeyCode.Escape))
		{
			SendNewMessage();
			// Messages go out at once, but the scene change waits in a coroutine; each press
			// starts its own coroutine, so two presses schedule two loads.
			StartCoroutine_Auto(loadLevel());
		}
	}

	public virtual void SendNewMessage()
	{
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
	}

	public virtual IEnumerator loadLevel()
	{
		yield return new UnityEngine.WaitForSeconds(1.5f);
		UnityEngine.Application.LoadLevel("Menu_1");
	}

	public virtual void Main()
	{
	}
}

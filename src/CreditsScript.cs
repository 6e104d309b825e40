/*
 * Waits wait seconds, triggers menuTrans on transition-tagged objects, plays this object's in
 * animation, then plays out three seconds later.
 */
using System.Collections;
using System;

[Serializable]
public class CreditsScript : UnityEngine.MonoBehaviour
{
	public int wait;

	public CreditsScript()
		: base()
	{
		wait = 1;
	}

	public virtual IEnumerator Start()
	{
		// wait is an int, so only whole-second delays are possible.
		yield return new UnityEngine.WaitForSeconds(wait);
		UnityEngine.GameObject[] trans = default(UnityEngine.GameObject[]);
		trans = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
		for (int i = 0; i < trans.Length; i++)
		{
			trans[i].SendMessage("menuTrans");
		}
		animation.Play("in");
		yield return new UnityEngine.WaitForSeconds(3);
		animation.Play("out");
	}

	public virtual void Main()
	{
	}
}

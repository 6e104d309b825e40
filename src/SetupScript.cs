/*
 * On start, tells each transition-tagged object to run menuTrans and plays this object's in
 * animation.
 */
using System;

[Serializable]
public class SetupScript : UnityEngine.MonoBehaviour
{
	public virtual void Start()
	{
		UnityEngine.GameObject[] trans = default(UnityEngine.GameObject[]);
		trans = UnityEngine.GameObject.FindGameObjectsWithTag("transition");
		for (int i = 0; i < trans.Length; i++)
		{
			trans[i].SendMessage("menuTrans");
		}
		animation.Play("in");
	}

	public virtual void Main()
	{
	}
}

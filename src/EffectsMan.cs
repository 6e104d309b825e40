/*
 * Plays swoosh_1 once on this object's AudioSource when swooshSound is called.
 */
using UnityEngine;

[System.Serializable]
public class EffectsMan : MonoBehaviour
{
	public AudioClip swoosh_1;
	
	public virtual void swooshSound()
	{
		audio.PlayOneShot(swoosh_1);
	}
}

/*
 * Sets the screen to 800 by 480 in fullscreen once at Start.
 */
using UnityEngine;

[System.Serializable]
public class ScreenLockCamera : MonoBehaviour
{
	public virtual void Start()
	{
		Screen.SetResolution(800,480,true);
	}
	
}

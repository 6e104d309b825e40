using UnityEngine;

[System.Serializable]
public class ThumbFire : MonoBehaviour
{
	public float speed = 10;
	public Texture2D icon;
	public Arrow spawn;
	
	public virtual void Awake()
	{
		//make sure it is rendered above other GUI elements
		GUI.depth = 1;
		//activate the GUItexture component
		//This makes sure that during pause time it is still functional
		(GetComponent(typeof(GUITexture)) as GUITexture).enabled = true;
	}
	
	/// <summary>
	/// Fires from the Arrow's transform, and the Arrow's own speed sets the launch speed.
	/// </summary>
	public virtual void OnMouseDown()
	{
		spawn.FireRocket();
	}
}

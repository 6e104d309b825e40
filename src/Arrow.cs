using UnityEngine;

[System.Serializable]
public class Arrow : MonoBehaviour
{
	public Rigidbody rocket;
	public float speed = 10;
	public Texture2D icon;
	public AudioClip shoot;
	
	public virtual void FireRocket()
	{
		//spawns arrow using position & rotation of the Player
		//also applies force from arrow speed
		Rigidbody instanceBullet = (Rigidbody)Instantiate(rocket, transform.position,transform.rotation);
		// Velocity is set directly rather than through a force, so the arrow's mass does not
		// change its launch speed.
		instanceBullet.velocity = transform.forward * speed;
		audio.PlayOneShot(shoot);
	}
}

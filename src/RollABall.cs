/*
 * Pushes the rigidbody with device tilt and, after movement, spins the object so it looks like it
 * rolls without slipping over the distance it travelled.
 */
using System;

[Serializable]
[UnityEngine.RequireComponent(typeof(UnityEngine.Rigidbody))]
public class RollABall : UnityEngine.MonoBehaviour
{
	public UnityEngine.Vector3 tilt;
	public float speed;
	private float circ;
	private UnityEngine.Vector3 previousPosition;

	public RollABall()
		: base()
	{
		tilt = UnityEngine.Vector3.zero;
	}

	public virtual void Start()
	{
		// Circumference, taking the collider's x extent as the radius.
		circ = 2 * UnityEngine.Mathf.PI * collider.bounds.extents.x;
		previousPosition = transform.position;
	}

	public virtual void Update()
	{
		tilt.x = -UnityEngine.Input.acceleration.y;
		tilt.z = UnityEngine.Input.acceleration.x;
		// Force is scaled by deltaTime, so the push per second does not depend on frame rate.
		rigidbody.AddForce(tilt * speed * UnityEngine.Time.deltaTime);
	}

	public virtual void LateUpdate()
	{
		UnityEngine.Vector3 diff = transform.position - previousPosition;
		diff = new UnityEngine.Vector3(diff.z, 0, -diff.x);
		// Example: radius 0.5 gives circ about 3.14; moving 1 unit along +x turns it about -115
		// degrees around world z.
		transform.Rotate((diff / circ) * 360, UnityEngine.Space.World);
		previousPosition = transform.position;
	}

	public virtual void Main()
	{
	}
}

/*
 * Every frame snaps this object to the target's position and, when faceForward is set, to its
 * forward direction as well.
 */
using System;

[Serializable]
public class FollowTransform : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform targetTransform;
	public bool faceForward;
	private UnityEngine.Transform thisTransform;

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
		// targetTransform must be assigned, or this throws each frame.
		thisTransform.position = targetTransform.position;
		if (faceForward)
		{
			thisTransform.forward = targetTransform.forward;
		}
	}

	public virtual void Main()
	{
	}
}

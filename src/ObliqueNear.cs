/*
 * Before each cull, turns this camera's projection into an oblique one whose near clip plane is
 * the horizontal plane through plane's position, given in camera space.
 */
using System;

[Serializable]
public class ObliqueNear : UnityEngine.MonoBehaviour
{
	public UnityEngine.Transform plane;

	public virtual UnityEngine.Matrix4x4 CalculateObliqueMatrix(UnityEngine.Matrix4x4 projection, UnityEngine.Vector4 clipPlane)
	{
		UnityEngine.Vector4 q = projection.inverse * new UnityEngine.Vector4(UnityEngine.Mathf.Sign(clipPlane.x), UnityEngine.Mathf.Sign(clipPlane.y), 1f, 1f);
		UnityEngine.Vector4 c = clipPlane * (2.0f / (UnityEngine.Vector4.Dot(clipPlane, q)));
		// Single-index Matrix4x4 access is column-major, so 2, 6, 10 and 14 form the third row;
		// setting it to c minus the fourth row makes the near plane match the clip plane.
		projection[2] = c.x - projection[3];
		projection[6] = c.y - projection[7];
		projection[10] = c.z - projection[11];
		projection[14] = c.w - projection[15];
		return projection;
	}

	public virtual void OnPreCull()
	{
		UnityEngine.Matrix4x4 projection = camera.projectionMatrix;
		UnityEngine.Matrix4x4 worldToCamera = camera.worldToCameraMatrix;
		UnityEngine.Vector3 pos = worldToCamera.MultiplyPoint(plane.position);
		// The normal is world down, so the clip plane stays horizontal however plane is rotated.
		UnityEngine.Vector3 normal = worldToCamera.MultiplyVector(-UnityEngine.Vector3.up);
		normal.Normalize();
		UnityEngine.Vector4 v = normal;
		v.w = -UnityEngine.Vector3.Dot(normal, pos);
		camera.projectionMatrix = CalculateObliqueMatrix(projection, v);
	}

	public virtual void Main()
	{
	}
}

/*
 * Holds a serializable pair of 2D corners, min and max, both zero by default.
 */
using System;

[Serializable]
public class Boundary
{
	public UnityEngine.Vector2 min;
	public UnityEngine.Vector2 max;

	public Boundary()
		: base()
	{
		min = UnityEngine.Vector2.zero;
		max = UnityEngine.Vector2.zero;
	}
}

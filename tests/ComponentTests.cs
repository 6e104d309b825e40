/*
 * Puts single components on bare game objects, runs the engine loop for measured spans, and checks
 * motion, projection and lifetime against fixed numbers. Each test begins from the reset that the
 * Play constructor does, so objects made in one test never reach another.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Components that no scene holds, each put on objects as a scene would and run by the loop.
/// </summary>
public class ComponentTests : Play
{
	[Fact]
	public void RollABallSpeedsUpWithTiltAndTurnsAsItRolls()
	{
		GameObject ball = new GameObject("Ball");
		ball.AddComponent<Collider>();
		ball.AddComponent<RollABall>().speed = 10;
		// No Rigidbody is added here, yet the asserts read its velocity, so this test needs
		// RollABall or its setup to supply one.
		Rigidbody body = ball.GetComponent<Rigidbody>();
		Input.acceleration = new Vector3(0, 1, 0);
		Engine.Run(1);
		// Tilt along y must drive velocity toward negative x with z exactly zero, and tilt along x
		// then drives z positive, so input axes map crosswise onto motion.
		Assert.True(body.velocity.x < -0.1f && body.velocity.z == 0);
		Input.acceleration = new Vector3(1, 0, 0);
		Engine.Run(1);
		Assert.True(body.velocity.z > 0.1f);

		ball.transform.rotation = Quaternion.identity;
		Input.acceleration = Vector3.zero;
		// π/4 units travelled in one second with up ending on +x is a quarter turn, which is what
		// rolling without slip gives a ball of size 1 (radius 0.5, circumference π).
		body.velocity = new Vector3(Mathf.PI / 4, 0, 0);
		Engine.Run(1);
		Vector3 top = ball.transform.rotation * Vector3.up;
		Assert.Equal(1, top.x, 3);
		Assert.Equal(0, top.y, 3);
	}

	[Fact]
	public void SmoothFollow2DEasesOnXAndYWithoutPassing()
	{
		GameObject view = new GameObject("Camera");
		view.transform.position = new Vector3(0, 0, -10);
		view.AddComponent<SmoothFollow2D>().target = new GameObject("Target").transform;
		view.GetComponent<SmoothFollow2D>().target.position = new Vector3(10, 5, 3);
		// After 0.6 s the camera must cover at least 85% of the gap (8.5 of 10 on x, 4.25 of 5 on
		// y) without passing the target.
		Engine.Run(0.6f);
		Vector3 at = view.transform.position;
		Assert.InRange(at.x, 8.5f, 10);
		Assert.InRange(at.y, 4.25f, 5);
		// Two hundred more frames check that it never overshoots, and z stays at -10 even though
		// the target sits at z 3.
		for (int i = 0; i < 200; i++)
		{
			Engine.Frame();
			Assert.True(view.transform.position.x <= 10 && view.transform.position.y <= 5);
		}
		Assert.Equal(-10, view.transform.position.z);
	}

	[Fact]
	public void FollowTransformTakesPositionAndFacing()
	{
		GameObject leader = new GameObject("Leader");
		FollowTransform follower = new GameObject("Follower").AddComponent<FollowTransform>();
		follower.targetTransform = leader.transform;
		follower.faceForward = true;
		leader.transform.position = new Vector3(1, 2, 3);
		leader.transform.forward = new Vector3(1, 0, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(1, 2, 3), follower.transform.position);
		Assert.Equal(1, follower.transform.forward.x, 4);
	}

	[Fact]
	public void ObliqueNearPutsThePlaneOnTheNearPlane()
	{
		GameObject view = new GameObject("Camera");
		view.transform.position = new Vector3(0, 5, -5);
		view.transform.rotation = Quaternion.Euler(45, 0, 0);
		Camera camera = view.AddComponent<Camera>();
		view.AddComponent<ObliqueNear>().plane = new GameObject("Water").transform;
		Engine.Run(0.1f);
		// The unmoved, unrotated Water object gives the plane y = 0, whose points must land
		// exactly on the near plane, with points below it kept and points above it clipped.
		Assert.Equal(-1, Depth(camera, new Vector3(0, 0, 0)), 3);
		Assert.Equal(-1, Depth(camera, new Vector3(2, 0, 1)), 3);
		Assert.True(Depth(camera, new Vector3(0, -1, 1)) > -1);
		Assert.True(Depth(camera, new Vector3(0, 2, -2)) < -1);
	}

	/// <summary>
	/// World point to clip space, divided by w: -1 is the near plane and 1 the far plane.
	/// </summary>
	static float Depth(Camera camera, Vector3 point)
	{
		Vector4 clip = camera.projectionMatrix * camera.worldToCameraMatrix * new Vector4(point.x, point.y, point.z, 1);
		return clip.z / clip.w;
	}

	[Fact]
	public void KillTimerDestroysItsObjectAfterItsWait()
	{
		new GameObject("Spark").AddComponent<killTimer>();
		// The object must live through 0.98 s and be gone by 1.02 s.
		Engine.Run(0.98f);
		Assert.NotNull(GameObject.Find("Spark"));
		Engine.Run(0.04f);
		Assert.Null(GameObject.Find("Spark"));
	}
}

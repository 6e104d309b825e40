// Stand-in for what the engine shows and plays (UnityEngine): nothing is drawn or heard. Sounds and
// animations are reported as lines through Engine.Say; texts, volumes, visibility and the frame's
// GUI draws are kept as state for the host and tests to read. The camera keeps its matrices.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioSource : Behaviour
	{
		float level = 1;

		public float volume
		{
			get => level;
			set => level = Math.Clamp(value, 0, 1);
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Say("sound " + clip.name + " (" + gameObject.name + ")");
		}
	}

	public class Animation : Behaviour
	{
		public void Play(string animation)
		{
			Engine.Say("animation " + animation + " (" + gameObject.name + ")");
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}

	public class GUITexture : Behaviour
	{
	}

	public class TextMesh : Component
	{
		public string text = "";
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public static Color white => new Color { r = 1, g = 1, b = 1, a = 1 };
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public static class GUI
	{
		public static int depth;
		public static Color color = Color.white;

		/// <summary>
		/// This frame's draws, each with the colour it was drawn in.
		/// </summary>
		public static List<(Rect position, Texture2D image, Color color)> draws = new List<(Rect, Texture2D, Color)>();

		public static void DrawTexture(Rect position, Texture2D image)
		{
			draws.Add((position, image, color));
		}
	}

	/// <summary>
	/// A perspective camera (60 degrees of view, near 0.3, far 1000, the screen's aspect) that looks
	/// along its transform's forward.
	/// </summary>
	public class Camera : Behaviour
	{
		Matrix4x4? projection;

		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera")[0].GetComponent<Camera>();

		public Matrix4x4 projectionMatrix
		{
			get => projection ?? Matrix4x4.Perspective(60, (float)Screen.width / Screen.height, 0.3f, 1000);
			set => projection = value;
		}

		/// <summary>
		/// View space has the camera at its origin looking down -z.
		/// </summary>
		public Matrix4x4 worldToCameraMatrix
		{
			get
			{
				Matrix4x4 view = Matrix4x4.TRS(transform.position, transform.rotation).inverse;
				for (int i = 2; i < 16; i += 4)
				{
					view[i] = -view[i];
				}
				return view;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			Matrix4x4 back = (projectionMatrix * worldToCameraMatrix).inverse;
			float x = 2 * position.x / Screen.width - 1, y = 2 * position.y / Screen.height - 1;
			Vector3 near = back.MultiplyPoint(new Vector3(x, y, -1));
			return new Ray(near, back.MultiplyPoint(new Vector3(x, y, 1)) - near);
		}

		/// <summary>
		/// Pixels from the bottom left corner, and depth in front of the camera.
		/// </summary>
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector4 clip = projectionMatrix * worldToCameraMatrix * new Vector4(position.x, position.y, position.z, 1);
			return new Vector3((clip.x / clip.w + 1) * Screen.width / 2, (clip.y / clip.w + 1) * Screen.height / 2, clip.w);
		}
	}
}

// Stand-in for the Unity engine parts that the scripts call: renderer, particles, sound,
// colliders, camera, pointer input, level loading, logging and the script attributes.
using System;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public int sortingOrder;
		/// <summary>The sprite's size at scale 1, given by the scene.</summary>
		public Vector2 size = new Vector2 (1f, 1f);

		/// <summary>A box centred on the object's position, size times its scale.</summary>
		public Bounds bounds {
			get { return new Bounds (transform.position, Vector3.Scale (size, transform.lossyScale)); }
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	/// <summary>Has no clip: a sound plays from Play until Stop.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2 (1f, 1f);

		internal Bounds box {
			get {
				Vector3 s = transform.lossyScale;
				return new Bounds (transform.position, new Vector3 (size.x * Math.Abs (s.x), size.y * Math.Abs (s.y), 0f));
			}
		}
	}

	/// <summary>Its presence is what lets a tk2dButton be clicked.</summary>
	public class BoxCollider : Component
	{
	}

	/// <summary>Screen units are world units: x and y pass through, z comes from the argument.</summary>
	public class Camera
	{
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	public static class Input
	{
		public static Vector3 mousePosition;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>The level loads at the end of the current frame.</summary>
		public static void LoadLevel (int index)
		{
			Player.RequestLoad (index);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponentAttribute : Attribute
	{
		public readonly Type type;

		public RequireComponentAttribute (Type type)
		{
			this.type = type;
		}
	}
}

namespace UnityEngine.UI
{
}

// Stand-in for the Unity player loop: the one global scene, the frames, timers, coroutines, 2D
// triggers, the pointer and level loading. The host (the example, the tests) drives it.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Player
	{
		public const float frameTime = 1f / 60f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> pendingDestroy = new List<Object> ();
		internal static double time;
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action> ();
		static readonly List<Timer> timers = new List<Timer> ();
		static HashSet<(BoxCollider2D, BoxCollider2D)> touching = new HashSet<(BoxCollider2D, BoxCollider2D)> ();
		static int levelToLoad = -1;
		static GameObject pressed;

		/// <summary>Told the build index after each level load.</summary>
		public static Action<int> levelLoaded;

		class Timer
		{
			public Object owner;
			public double due;
			public Action run;
		}

		/// <summary>Registers the builder of the scene at that build index.</summary>
		public static void Register (int level, Action build)
		{
			builders [level] = build;
		}

		/// <summary>Destroys every scene object and builds the scene registered for that index.</summary>
		public static void LoadLevel (int level)
		{
			foreach (GameObject go in objects.ToArray ())
				DestroyNow (go);
			objects.Clear ();
			timers.Clear ();
			touching.Clear ();
			pendingDestroy.Clear ();
			pressed = null;
			levelToLoad = -1;
			Application.loadedLevel = level;
			Action build;
			if (builders.TryGetValue (level, out build))
				build ();
			if (levelLoaded != null)
				levelLoaded (level);
		}

		internal static void RequestLoad (int level)
		{
			levelToLoad = level;
		}

		public static void RunSeconds (float seconds)
		{
			RunFrames ((int)Math.Round (seconds / frameTime));
		}

		public static void RunFrames (int frames)
		{
			for (int i = 0; i < frames; i++)
				Frame ();
		}

		/// <summary>Puts the pointer down on the object where it stands: OnMouseDown.</summary>
		public static void Press (GameObject target)
		{
			Vector3 p = target.transform.position;
			Input.mousePosition = new Vector3 (p.x, p.y, 0f);
			pressed = target;
			target.Send ("OnMouseDown");
		}

		/// <summary>Moves the held pointer to x,y in even steps, one frame a step.</summary>
		public static void MovePointer (float x, float y, int frames)
		{
			Vector3 from = Input.mousePosition;
			Vector3 to = new Vector3 (x, y, 0f);
			for (int i = 1; i <= frames; i++) {
				Input.mousePosition = Vector3.Lerp (from, to, (float)i / frames);
				Frame ();
			}
		}

		/// <summary>Lets go of the pointer: OnMouseUp to the object it was pressed on.</summary>
		public static void Release ()
		{
			GameObject target = pressed;
			pressed = null;
			if (target != null && !target.destroyed)
				target.Send ("OnMouseUp");
		}

		static void Frame ()
		{
			time += frameTime;
			if (pressed != null && !pressed.destroyed)
				pressed.Send ("OnMouseDrag");
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (mb == null || mb.destroyed || !mb.enabled)
						continue;
					if (!mb.started) {
						mb.started = true;
						mb.Call ("Start", new object[0]);
					}
					mb.Call ("Update", new object[0]);
				}
			foreach (Timer t in timers.ToArray ())
				if (t.due <= time + 1e-6 && timers.Remove (t) && !t.owner.destroyed)
					t.run ();
			CheckTriggers ();
			foreach (Object obj in pendingDestroy.ToArray ())
				DestroyNow (obj);
			pendingDestroy.Clear ();
			if (levelToLoad >= 0)
				LoadLevel (levelToLoad);
		}

		/// <summary>Runs after the frame's updates once due, unless its owner has been destroyed.</summary>
		internal static void Schedule (Object owner, double due, Action run)
		{
			timers.Add (new Timer { owner = owner, due = due, run = run });
		}

		/// <summary>Runs a coroutine up to its next yield; WaitForSeconds delays the rest.</summary>
		internal static void Resume (MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			double due = time + (wait != null ? wait.seconds : frameTime);
			Schedule (owner, due, () => Resume (owner, routine));
		}

		/// <summary>Enabled 2D boxes that have just come to overlap tell both objects.</summary>
		static void CheckTriggers ()
		{
			List<BoxCollider2D> boxes = new List<BoxCollider2D> ();
			foreach (GameObject go in objects)
				foreach (Component c in go.components)
					if (c is BoxCollider2D && !c.destroyed && ((BoxCollider2D)c).enabled)
						boxes.Add ((BoxCollider2D)c);
			List<(BoxCollider2D, BoxCollider2D)> now = new List<(BoxCollider2D, BoxCollider2D)> ();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++)
					if (boxes [i].gameObject != boxes [j].gameObject && Overlap (boxes [i].box, boxes [j].box))
						now.Add ((boxes [i], boxes [j]));
			HashSet<(BoxCollider2D, BoxCollider2D)> before = touching;
			touching = new HashSet<(BoxCollider2D, BoxCollider2D)> (now);
			foreach ((BoxCollider2D a, BoxCollider2D b) in now)
				if (!before.Contains ((a, b))) {
					a.gameObject.Send ("OnTriggerEnter2D", b);
					b.gameObject.Send ("OnTriggerEnter2D", a);
				}
		}

		static bool Overlap (Bounds a, Bounds b)
		{
			return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
		}

		/// <summary>Takes the object out of the scene now, a GameObject with its children.</summary>
		internal static void DestroyNow (Object obj)
		{
			obj.destroyed = true;
			Component c = obj as Component;
			if (c != null) {
				c.gameObject.components.Remove (c);
				return;
			}
			GameObject go = (GameObject)obj;
			objects.Remove (go);
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			foreach (Component part in go.components)
				part.destroyed = true;
			foreach (Transform child in go.transform.children.ToArray ())
				DestroyNow (child.gameObject);
		}
	}
}

// Stand-in for the iTween tweening library: own code, written from what the game's scripts call.
// Each tween is an iTween component on the object it animates, advanced once a frame.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack, easeOutBounce }

	public enum LoopType { none, loop, pingPong }

	string method;
	string kind;
	Hashtable args;
	float delay;
	float time;
	float elapsed;
	EaseType easeType;
	LoopType loopType;
	bool running;
	bool ended;
	bool backwards;
	bool islocal;
	Vector3 from;
	Vector3 to;
	Vector3[] points;

	/// <summary>Key/value pairs; keys are matched without regard to case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable hash = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [args [i]] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args)
	{
		Launch (target, "MoveTo", "move", args);
	}

	/// <summary>Animates the Euler angles; the scripts turn the z angle.</summary>
	public static void RotateTo (GameObject target, Hashtable args)
	{
		Launch (target, "RotateTo", "rotate", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		Launch (target, "ScaleTo", "scale", args);
	}

	/// <summary>Shakes the scale by up to x and y for the time, then puts the scale back.</summary>
	public static void ShakeScale (GameObject target, Hashtable args)
	{
		Launch (target, "ShakeScale", "scale", args);
	}

	/// <summary>Ends every tween on that object.</summary>
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in Tweens (target))
			tween.End ();
	}

	static List<iTween> Tweens (GameObject target)
	{
		List<iTween> tweens = new List<iTween> ();
		foreach (Component c in target.components)
			if (c is iTween && !((iTween)c).ended)
				tweens.Add ((iTween)c);
		return tweens;
	}

	/// <summary>The same call repeated with the same values, while the first has not ended, is dropped.</summary>
	static void Launch (GameObject target, string method, string kind, Hashtable args)
	{
		foreach (iTween other in Tweens (target))
			if (other.method == method && Same (other.args, args))
				return;
		iTween tween = target.AddComponent<iTween> ();
		tween.method = method;
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number (args, "delay", 0f);
		tween.time = Number (args, "time", 1f);
		tween.easeType = args.ContainsKey ("easetype") ? (EaseType)args ["easetype"] : EaseType.linear;
		tween.loopType = args.ContainsKey ("looptype") ? (LoopType)args ["looptype"] : LoopType.none;
		tween.islocal = args.ContainsKey ("islocal") && (bool)args ["islocal"];
	}

	static bool Same (Hashtable a, Hashtable b)
	{
		if (a.Count != b.Count)
			return false;
		foreach (DictionaryEntry e in a) {
			if (!b.ContainsKey (e.Key))
				return false;
			object other = b [e.Key];
			Vector3[] path = e.Value as Vector3[];
			if (path != null ? !(other is Vector3[] && ((IStructuralEquatable)path).Equals (other, EqualityComparer<Vector3>.Default)) : !Equals (e.Value, other))
				return false;
		}
		return true;
	}

	static float Number (Hashtable args, string key, float otherwise)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;
	}

	/// <summary>After the delay the tween starts: it reads the start value and ends any running tween of its kind.</summary>
	void Update ()
	{
		if (ended)
			return;
		elapsed += Player.frameTime;
		if (!running) {
			if (elapsed < delay - 1e-4f)
				return;
			running = true;
			elapsed = Math.Max (0f, elapsed - delay);
			foreach (iTween other in Tweens (gameObject))
				if (other != this && other.running && other.kind == kind)
					other.End ();
			Begin ();
		}
		float t = time <= 0f ? 1f : Math.Min (1f, elapsed / time);
		Apply (backwards ? 1f - t : t);
		if (t < 1f)
			return;
		if (loopType == LoopType.none)
			End ();
		else {
			elapsed = 0f;
			backwards = loopType == LoopType.pingPong && !backwards;
		}
		// Sent after every tween of the frame has moved, so tweens that end together all land first.
		if (args.ContainsKey ("oncomplete")) {
			GameObject target = args.ContainsKey ("oncompletetarget") ? (GameObject)args ["oncompletetarget"] : gameObject;
			Player.Schedule (target, 0, () => target.SendMessage ((string)args ["oncomplete"]));
		}
	}

	void Begin ()
	{
		if (kind == "move")
			from = islocal ? transform.localPosition : transform.position;
		else if (kind == "rotate")
			from = transform.localRotation.eulerAngles;
		else
			from = transform.localScale;
		to = new Vector3 (Number (args, "x", from.x), Number (args, "y", from.y), Number (args, "z", from.z));
		if (method == "ShakeScale")
			to = new Vector3 (Number (args, "x", 0f), Number (args, "y", 0f), Number (args, "z", 0f));
		points = new Vector3[] { from, to };
		if (args.ContainsKey ("path")) {
			List<Vector3> path = new List<Vector3> { from };
			path.AddRange ((Vector3[])args ["path"]);
			points = path.ToArray ();
		}
	}

	void Apply (float t)
	{
		if (method == "ShakeScale") {
			float wave = t >= 1f ? 0f : (1f - t) * (float)Math.Sin (t * 60f);
			transform.localScale = from + to * wave;
		} else if (kind == "move" && islocal)
			transform.localPosition = Along (Ease (t));
		else if (kind == "move")
			transform.position = Along (Ease (t));
		else if (kind == "rotate") {
			Vector3 angles = Along (Ease (t));
			transform.localRotation = Quaternion.Euler (angles.x, angles.y, angles.z);
		} else
			transform.localScale = Along (Ease (t));
	}

	/// <summary>The point at that share of the way through the points, by distance.</summary>
	Vector3 Along (float share)
	{
		if (points.Length == 2)
			return Vector3.Lerp (points [0], points [1], share);
		float total = 0f;
		for (int i = 1; i < points.Length; i++)
			total += Vector3.Distance (points [i - 1], points [i]);
		float left = Math.Max (0f, Math.Min (1f, share)) * total;
		for (int i = 1; i < points.Length; i++) {
			float length = Vector3.Distance (points [i - 1], points [i]);
			if (left <= length && length > 0f)
				return Vector3.Lerp (points [i - 1], points [i], left / length);
			left -= length;
		}
		return points [points.Length - 1];
	}

	float Ease (float t)
	{
		if (easeType == EaseType.easeOutBack) {
			float u = t - 1f;
			return u * u * (2.70158f * u + 1.70158f) + 1f;
		}
		if (easeType == EaseType.easeOutBounce) {
			if (t < 1f / 2.75f)
				return 7.5625f * t * t;
			if (t < 2f / 2.75f)
				return 7.5625f * (t -= 1.5f / 2.75f) * t + 0.75f;
			if (t < 2.5f / 2.75f)
				return 7.5625f * (t -= 2.25f / 2.75f) * t + 0.9375f;
			return 7.5625f * (t -= 2.625f / 2.75f) * t + 0.984375f;
		}
		return t;
	}

	void End ()
	{
		ended = true;
		Player.DestroyNow (this);
	}
}

/// <summary>A named list of points laid in the scene, for MoveTo's "path".</summary>
public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public List<Vector3> nodes = new List<Vector3> ();

	public static Vector3[] GetPath (string requestedName)
	{
		foreach (GameObject go in Player.objects) {
			iTweenPath path = go.GetComponent<iTweenPath> ();
			if (path != null && path.pathName == requestedName)
				return path.nodes.ToArray ();
		}
		return null;
	}
}

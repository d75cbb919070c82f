using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Does the host's part: registers the scenes, starts at level 1, and turns typed commands into
/// taps, drags and frames for the stand-in player.
/// </summary>
public static class Host
{
	public static void Start ()
	{
		Scenes.Register ();
		Player.levelLoaded = level => Console.WriteLine ("level " + level);
		Player.LoadLevel (1);
	}

	/// <summary>Runs one command line; a wrong command or name prints a one-line error, a tap or press out of the camera's view prints so.</summary>
	public static void Run (string line)
	{
		string[] w = line.Split (new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
			return;
		try {
			switch (w [0]) {
			case "tap":
				GameObject tapped = Seen (w [1]);
				if (tapped == null)
					break;
				tk2dButton button = tapped.GetComponent<tk2dButton> ();
				if (button == null)
					Console.WriteLine ("error: " + w [1] + " is no button");
				else if (!button.Click ())
					Console.WriteLine (w [1] + " is switched off");
				Player.RunFrames (1);
				break;
			case "press":
				GameObject pressed = Seen (w [1]);
				if (pressed == null)
					break;
				Player.Press (pressed);
				Player.RunFrames (1);
				break;
			case "move":
				Player.MovePointer (Number (w [1]), Number (w [2]), w.Length > 3 ? int.Parse (w [3]) : 10);
				break;
			case "release":
				Player.Release ();
				Player.RunFrames (1);
				break;
			case "wait":
				Player.RunSeconds (Number (w [1]));
				break;
			case "show":
				Console.WriteLine (Show (Find (w [1])));
				break;
			case "state":
				Console.WriteLine (State ());
				break;
			default:
				Console.WriteLine ("error: unknown command " + w [0] + " (tap, press, move, release, wait, show, state)");
				break;
			}
		} catch (Exception e) when (e is IndexOutOfRangeException || e is FormatException || e is ArgumentException) {
			Console.WriteLine ("error: " + line.Trim () + ": " + e.Message);
		}
	}

	static GameObject Find (string name)
	{
		GameObject go = GameObject.Find (name);
		if (go == null)
			throw new ArgumentException ("no object named " + name);
		return go;
	}

	/// <summary>
	/// The object of that name if the default 2D camera (orthographic size 5 at 16:9) shows it; if not,
	/// or if the loaded scene has none, says so and gives null.
	/// </summary>
	static GameObject Seen (string name)
	{
		GameObject go = GameObject.Find (name);
		if (go != null && Math.Abs (go.transform.position.x) <= 8.89f && Math.Abs (go.transform.position.y) <= 5f)
			return go;
		Console.WriteLine (name + " is out of sight");
		return null;
	}

	static float Number (string text)
	{
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	static string Show (GameObject go)
	{
		tk2dSprite sprite = go.GetComponent<tk2dSprite> ();
		tk2dButton button = go.GetComponent<tk2dButton> ();
		string spriteName = sprite == null || sprite.spriteId < 0 ? "-" : sprite.Collection.spriteNames [sprite.spriteId];
		return go.name + " position " + go.transform.position + " scale " + go.transform.localScale +
			" colour " + (sprite == null ? "-" : sprite.color.ToString ()) + " sprite " + spriteName +
			" button " + (button == null ? "none" : button.enabled ? "on" : "off");
	}

	static string State ()
	{
		List<string> values = new List<string> { "level " + Application.loadedLevel };
		List<string> set = new List<string> ();
		foreach (FieldInfo f in typeof(GameManager).GetFields ()) {
			if (f.IsStatic)
				continue;
			object value = f.GetValue (GameManager.Instance);
			if (!(value is bool))
				values.Add (f.Name + "=" + value);
			else if ((bool)value)
				set.Add (f.Name);
		}
		return string.Join (" ", values) + " set:" + (set.Count == 0 ? " none" : " " + string.Join (" ", set));
	}
}

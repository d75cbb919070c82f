/*
 * Test helpers shared by every test class. Start resets GameManager.Instance and opens a level,
 * Play hands each typed command to Host.Run, and the query helpers look objects up by name with
 * GameObject.Find. The step lists chain into a full round: CollectSteps ends on the collection's
 * next_button, WashSteps plays the wash scene in order, and Wash replays the first entries of it.
 * Test parallelization is off because GameManager.Instance and Console.Out are static state shared
 * by every test.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Starts a level the way the example does and plays typed commands on it.</summary>
static class Game
{
	/// <summary>The collection, from the scene's start to the next_button tap.</summary>
	public static readonly string[] CollectSteps = {
		"tap T9", "tap Soap", "tap tyre", "tap Brush1", "wait 0.1", "tap T2", "tap T3", "tap T4", "tap T12", "wait 1", "tap next_button"
	};

	/// <summary>The wash steps in order, as a player types them (garbage for ships 1, 2 and 4).</summary>
	public static readonly string[][] WashSteps = {
		new[] { "tap Button_1", "wait 1.5", "press picktool", "move 1.656 -0.004", "release", "wait 2",
			"press picktool", "move -2.33 -0.34", "release", "wait 2", "press picktool", "move -2.56 -1.81", "release", "wait 2",
			"press picktool", "move 2.27 -1.76", "release", "wait 3" },
		new[] { "tap Button_2", "wait 1.5", "press Brush", "move 2.6 -0.9", "wait 3.2", "move -1.7 -1.3", "wait 3.2", "release", "wait 3" },
		new[] { "tap Button_3", "wait 1.5", "press Soap", "move 0.45 -0.4", "wait 3.6", "release", "wait 3" },
		new[] { "tap Button_4", "wait 1.5", "press Pipe", "move 0.45 -0.4", "wait 3.5", "release", "wait 8" },
		new[] { "tap Button_5", "wait 1.5", "press Towel", "move 0.45 -0.4", "wait 3.5", "release", "wait 3" },
		new[] { "tap Button_6", "wait 1.5", "press Drill", "move -1 0.8", "release", "wait 8",
			"press Drill", "move 2.9 -1.3", "release", "wait 5" },
		new[] { "tap Button_7", "wait 1.5", "tap Tyrebtn", "tap Tyre2", "tap Tyre", "tap Tyre1", "wait 1.5",
			"press newtyre", "move -1.4 -1.2", "release", "wait 2.5", "press newtyre1", "move -0.9 -1.2", "release", "wait 2.5",
			"press newtyre2", "move -0.2 -1.1", "release", "wait 2.5" },
		new[] { "tap Mirrorbtn", "tap glass", "tap glass1", "wait 3.5", "press glass", "move 1 0", "release", "wait 2.5",
			"press glass1", "move -1 0", "release", "wait 3.5" },
		new[] { "tap Button_8", "wait 1.5", "tap flag4", "wait 1.5" },
	};

	/// <summary>A fresh GameManager with that ship chosen, the scenes registered, then the level.</summary>
	public static void Start (int level, int ship = 4)
	{
		// A new instance drops the counters, flags and choices that an earlier test left behind.
		GameManager.Instance = new GameManager ();
		GameManager.Instance.i_selectedChar = ship;
		Host.Start ();
		// Only levels other than 1 are loaded here, after Host.Start has run.
		if (level != 1)
			Player.LoadLevel (level);
	}

	/// <summary>The wash scene, with its buttons in and the first steps played.</summary>
	public static void Wash (int steps, int ship = 4)
	{
		Start (3, ship);
		// The 2.5 s wait lets the wash buttons switch on, which happens between 2.0 s and 2.2 s,
		// before the first step taps one.
		Play ("wait 2.5");
		// Wash(0) stops after the wait. Wash(3) also plays the picker, brush and soap lists, so
		// the hose is the next step.
		for (int i = 0; i < steps; i++)
			Play (WashSteps [i]);
	}

	public static void Play (params string[] lines)
	{
		foreach (string line in lines)
			Host.Run (line);
	}

	/// <summary>What the commands print.</summary>
	public static string Output (params string[] lines)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Play (lines);
		} finally {
			// The console is restored in finally, so a command that throws does not leave later
			// output going to a writer nobody reads.
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	public static GameObject Find (string name)
	{
		return GameObject.Find (name);
	}

	public static Vector3 Position (string name)
	{
		return Find (name).transform.position;
	}

	public static float Alpha (string name)
	{
		return Find (name).GetComponent<tk2dSprite> ().color.a;
	}

	public static string Sprite (string name)
	{
		tk2dSprite sprite = Find (name).GetComponent<tk2dSprite> ();
		// A spriteId below zero means SetSprite was never called, so null stands for the sprite
		// the scene gave the object rather than a name.
		return sprite.spriteId < 0 ? null : sprite.Collection.spriteNames [sprite.spriteId];
	}

	public static bool On (string button)
	{
		return Find (button).GetComponent<tk2dButton> ().enabled;
	}

	public static bool Playing (string name)
	{
		return Find (name).audio.isPlaying || Find (name).particleSystem.isPlaying;
	}
}

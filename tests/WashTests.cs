/*
 * Checks the wash level one tool at a time. Each test uses Wash to play the earlier entries of
 * Game.WashSteps, then plays its own tool and reads alphas, scales, positions, GameManager flags
 * and which buttons are on. A tool is taken with "press", dragged with "move" and dropped with
 * "release". The waits give each slide or fade time to finish. The last two tests cover dragging
 * food and a bare DDrag outside the wash.
 */
using UnityEngine;
using Xunit;
using static Game;

public class WashTests
{
	[Fact]
	public void StartAsksForTheAdClearsTheFlagsAndLaysOutTheChosenShip ()
	{
		Start (3, ship: 2);
		// These flags are set before the first frame. The check after "wait 0.1" shows the scene
		// clears them when it starts.
		GameManager.Instance.check1 = GameManager.Instance.check12 = GameManager.Instance.check25 = GameManager.Instance.Test3 = true;
		Assert.Contains ("Ad asked for: Leadbolt alert", Output ("wait 0.1"));
		Assert.False (GameManager.Instance.check1 || GameManager.Instance.check12 || GameManager.Instance.check25 || GameManager.Instance.Test3);
		Assert.Equal (2, GameManager.Instance.i_selectedChar);
		Assert.Equal (1f, Alpha ("Ship2"));
		Assert.Equal (0f, Alpha ("Ship4"));
		Assert.Equal (0f, Find ("glass1").transform.localScale.x);
		Assert.Equal (0f, Find ("glass12").transform.localScale.x);
		Assert.Equal ("teature-03", Sprite ("Mud3"));
		Play ("wait 2");
		Assert.False (On ("Button_1"));
		Play ("wait 0.2");
		Assert.True (On ("Button_1"));
		for (int i = 1; i <= 4; i++)
			Assert.Equal (-4.16f, Position ("Button_" + i).x, 3);
	}

	[Fact]
	public void ThePickerPicksUpTheFourPiecesThenLeaves ()
	{
		Wash (0);
		Play ("tap Button_1", "wait 1.5", "press picktool", "move 1.656 -0.004", "release");
		Assert.True (GameManager.Instance.check1);
		// After the first drop the garbage is parented to the picker, so it moves with the picker
		// when the picker leaves. That is why Garbage3 also ends near x 9, checked to whole units
		// only.
		Assert.Equal (Find ("picktool").transform, Find ("Garbage").transform.parent);
		Assert.Equal (1.226f, Position ("picktool").x, 3);
		Play ("wait 2");
		Assert.Equal (0.117f, Position ("picktool").x, 3);
		Play ("press picktool", "move -2.33 -0.34", "release", "wait 2", "press picktool", "move -2.56 -1.81", "release", "wait 2",
			"press picktool", "move 2.27 -1.76", "release");
		Assert.True (GameManager.Instance.check2 && GameManager.Instance.check3 && GameManager.Instance.check4);
		Assert.False (On ("Button_2"));
		Play ("wait 2.5");
		Assert.Equal (9f, Position ("picktool").x, 3);
		Assert.Equal (9f, Position ("Garbage3").x, 0);
		Assert.True (Playing ("Starparticles"));
		Play ("wait 0.5");
		Assert.True (On ("Button_2"));
	}

	[Fact]
	public void TheBrushCleansBothMudPatchesThenLeaves ()
	{
		Wash (1);
		Play ("tap Button_2", "wait 1.5", "press Brush", "move 2.6 -0.9", "wait 3.2");
		Assert.Equal (0f, Alpha ("Mud2"));
		Assert.True (GameManager.Instance.check5);
		// check7 is set only once the second patch, Mud1, is clean, so each patch needs its own
		// 3.2 s of brushing.
		Assert.False (GameManager.Instance.check7);
		Play ("move -1.7 -1.3", "wait 3.2", "release");
		Assert.Equal (0f, Alpha ("Mud1"));
		Assert.True (GameManager.Instance.check7);
		Play ("wait 3");
		Assert.Equal (9f, Position ("Brush").x, 3);
		Assert.True (On ("Button_3"));
	}

	[Fact]
	public void TheBrushLetGoEarlyGoesBackToWhereItWasPickedUp ()
	{
		Wash (1);
		Play ("tap Button_2", "wait 1.5", "press Brush", "move 2.6 -0.9", "wait 1");
		Assert.True (Playing ("BrushSound"));
		// After 1 s the mud is only part faded. Letting go then sends the brush back to where it
		// was picked up and stops the sound, and the DDrag stays so the brush can be taken again.
		Assert.InRange (Alpha ("Mud2"), 0.3f, 0.9f);
		Play ("release");
		Assert.Equal (0.117f, Position ("Brush").x, 3);
		Assert.Equal (-2.31f, Position ("Brush").y, 2);
		Assert.False (Playing ("BrushSound"));
		Assert.NotNull (Find ("Brush").GetComponent<DDrag> ());
	}

	[Fact]
	public void TheSoapRaisesTheFoamThenLeaves ()
	{
		Wash (2);
		Play ("tap Button_3", "wait 1.5", "press Soap", "move 0.45 -0.4", "wait 3.6", "release");
		foreach (string layer in new[] { "Soaplayer", "Soaplayer1", "Soaplayer2", "Soaplayer3" })
			Assert.Equal (1f, Alpha (layer));
		Assert.True (GameManager.Instance.check6);
		Play ("wait 3");
		Assert.Equal (9.117f, Position ("Soap").x, 3);
		Assert.NotEqual (1f, Find ("Soaplayer").transform.localScale.x);
		Assert.True (On ("Button_4"));
	}

	[Fact]
	public void TheHoseRinsesAndWetsTheHullThenTheSecondRowComesIn ()
	{
		Wash (3);
		Play ("tap Button_4", "wait 1.5", "press Pipe", "move 0.45 -0.4", "wait 3.5", "release");
		Assert.Equal (0f, Alpha ("Soaplayer1"));
		Assert.Equal (0f, Alpha ("Mud"));
		Assert.Equal (1f, Alpha ("Waterlayer121"));
		// During the 8 s wait the hose leaves, Button_4 slides out to x -9.16 and Button_8 slides
		// in to x -4.16.
		Play ("wait 8");
		Assert.Equal (9.117f, Position ("Pipe").x, 3);
		Assert.Equal (-9.16f, Position ("Button_4").x, 3);
		Assert.Equal (-4.16f, Position ("Button_8").x, 3);
		Assert.True (On ("Button_5"));
	}

	[Fact]
	public void TheTowelDriesTheHullThenLeaves ()
	{
		Wash (4);
		Play ("tap Button_5", "wait 1.5", "press Towel", "move 0.45 -0.4", "wait 3.5", "release");
		Assert.Equal (0f, Alpha ("Waterlayer121"));
		Play ("wait 3");
		Assert.Equal (9.117f, Position ("Towel").x, 3);
		Assert.True (On ("Button_6"));
	}

	[Fact]
	public void TheDrillMendsBothCracksThenLeavesForGood ()
	{
		Wash (5);
		Play ("tap Button_6", "wait 1.5", "press Drill", "move -1 0.8", "release", "wait 2");
		Assert.True (GameManager.Instance.check24);
		Assert.Equal (0f, Find ("Cracks1").transform.localScale.x);
		Assert.True (Playing ("DrillingSound"));
		Play ("wait 6");
		Assert.Equal (0.117f, Position ("Drill").x, 3);
		Assert.False (Playing ("DrillingSound"));
		// After the first crack the drill comes back to x 0.117 and Button_7 stays off. Only after
		// the second crack does the drill leave and lose its DDrag.
		Assert.False (On ("Button_7"));
		Play ("press Drill", "move 2.9 -1.3", "release", "wait 2");
		Assert.True (GameManager.Instance.check25);
		Assert.Equal (0f, Find ("Cracks3").transform.localScale.x);
		Play ("wait 2.5");
		Assert.Equal (9f, Position ("Drill").x, 3);
		Assert.Null (Find ("Drill").GetComponent<DDrag> ());
		Assert.True (On ("Button_7"));
		// DrillMachine is dropped at x 2.36 and found at 2.3606, so it stays where it is let go.
		Play ("press DrillMachine", "move 2.36 -0.18", "release");
		Assert.True (GameManager.Instance.check23);
		Assert.Equal (2.3606f, Position ("DrillMachine").x, 3);
	}

	[Fact]
	public void TheOldTyresComeOffInAnyOrderThenTheNewOnesGoOnOneByOne ()
	{
		Wash (6);
		// Tyre2 and Tyre1 are tapped out of order and check14 is set, yet newtyre stays out at x
		// -9 until the third old tyre, Tyre, is gone.
		Play ("tap Button_7", "wait 1.5", "tap Tyrebtn", "tap Tyre2", "tap Tyre1", "wait 1.5");
		Assert.True (GameManager.Instance.check14);
		Assert.Equal (-9f, Position ("newtyre").x, 3);
		Play ("tap Tyre", "wait 1.5");
		Assert.Equal (-2.4024f, Position ("newtyre").x, 3);
		Assert.Equal (-9f, Position ("newtyre1").x, 3);
		Play ("press newtyre", "move -1.4 -1.2", "release", "wait 2.5");
		// Fitting newtyre brings newtyre1 in to x -2.4024. Each fitted tyre rests slightly off its
		// drop point; for example, newtyre1 dropped at -0.9 ends at -0.9128.
		Assert.Equal (-1.47f, Position ("newtyre").x, 3);
		Assert.Equal (-2.4024f, Position ("newtyre1").x, 3);
		Play ("press newtyre1", "move -0.9 -1.2", "release", "wait 2.5", "press newtyre2", "move -0.2 -1.1", "release", "wait 2.5");
		Assert.Equal (-0.9128f, Position ("newtyre1").x, 3);
		Assert.Equal (-0.2461f, Position ("newtyre2").x, 3);
		Assert.True (On ("Mirrorbtn"));
	}

	[Fact]
	public void BothOldWindowsOfShipFourGoBeforeTheNewGlassIsFitted ()
	{
		Wash (7);
		Play ("tap Mirrorbtn", "tap glass", "wait 3.5");
		Assert.Equal (0f, Find ("Cracks").transform.localScale.x);
		// Removing one window is not enough. The new glass stays out at x -9.2448 until both
		// Cracks and Cracks2 are gone, and fitting glass then brings glass1 in.
		Assert.Equal (-9.2448f, Position ("glass").x, 3);
		Play ("tap glass1", "wait 3.5");
		Assert.Equal (0f, Find ("Cracks2").transform.localScale.x);
		Assert.Equal (-0.1864f, Position ("glass").x, 3);
		Play ("press glass", "move 1 0", "release", "wait 2.5");
		Assert.Equal (2.0805f, Position ("glass").x, 3);
		Assert.Equal (-0.1864f, Position ("glass1").x, 3);
		Play ("press glass1", "move -1 0", "release", "wait 2.5");
		Assert.Equal (-0.91f, Position ("glass1").x, 3);
		// Fitting the last window hides Tyrebtn at scale 0 and shows the stars. A second later
		// Mirrorbtn has slid out and Button_8 is on.
		Assert.Equal (0f, Find ("Tyrebtn").transform.localScale.x);
		Assert.True (Playing ("Starparticles"));
		Play ("wait 1");
		Assert.Equal (-9.153f, Position ("Mirrorbtn").x, 3);
		Assert.True (On ("Button_8"));
	}

	[Fact]
	public void ShipTwoHasOneWindow ()
	{
		Wash (7, ship: 2);
		Play ("tap Mirrorbtn", "tap glass1");
		// The second window button is off for ship 2, so only glass is fitted. It ends with a y
		// scale of 1.75 and sorting order 4.
		Assert.False (On ("glass1"));
		Play ("tap glass", "wait 3.5", "press glass", "move 1 0", "release");
		Assert.Equal (1.75f, Find ("glass").transform.localScale.y);
		Play ("wait 3.5");
		Assert.Equal (0.8818f, Position ("glass").x, 3);
		Assert.Equal (4, Find ("glass").GetComponent<tk2dSprite> ().SortingOrder);
		Assert.True (On ("Button_8"));
	}

	[Fact]
	public void AFlagIsChosenAndTheNextButtonComesIn ()
	{
		Wash (8);
		Play ("tap Button_8", "wait 1.5");
		Assert.Equal (-0.43f, Position ("flagbaar").y, 3);
		// Tapping flag4 stores 4 in Flag_Count and sets the Flag sprite to "flag (4)".
		Play ("tap flag4", "wait 1.5");
		Assert.Equal (4, GameManager.Instance.Flag_Count);
		Assert.Equal ("flag (4)", Sprite ("Flag"));
		Assert.Equal (9f, Position ("flagbaar").x, 3);
		Assert.Equal (4.2f, Position ("Nextbtn").x, 3);
	}

	[Fact]
	public void NextbtnIsOutOfSightUntilTheFlagIsChosenThenLoadsTheDecorationScene ()
	{
		Wash (0);
		// Before a flag is chosen, Nextbtn is off screen: the tap prints that it is out of sight,
		// and level 3 stays loaded.
		Assert.Contains ("Nextbtn is out of sight", Output ("tap Nextbtn"));
		Assert.Equal (3, Application.loadedLevel);
		foreach (string[] step in WashSteps)
			Play (step);
		Play ("tap Nextbtn");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void FoodDroppedInsideRectSnapsAndFoodLetGoOutsideGoesBack ()
	{
		Wash (0);
		Play ("press Mango", "move 0.45 -0.4", "release");
		// The Mango, dropped inside its area, snaps to x 3.4031, hides Arrow1 and loses its DDrag.
		// The Apple, let go outside, returns to x -3.5 with Arrow still shown.
		Assert.Equal (3.4031f, Position ("Mango").x, 3);
		Assert.Equal (0f, Alpha ("Arrow1"));
		Assert.Null (Find ("Mango").GetComponent<DDrag> ());
		Play ("press Apple", "move -2 0", "release");
		Assert.Equal (-3.5f, Position ("Apple").x, 3);
		Assert.Equal (1f, Alpha ("Arrow"));
		Assert.Equal (0.7f, Find ("Apple").transform.localScale.x);
		Play ("wait 0.3");
		Assert.Equal (0f, Find ("Cap").transform.localRotation.eulerAngles.z, 3);
	}

	[Fact]
	public void OutsideTheWashADragOnlyFollowsThePointerAndRaisesItsEvents ()
	{
		Start (0);
		GameObject toy = new GameObject ("Toy");
		toy.transform.position = new Vector3 (1f, 1f, 0f);
		DDrag drag = toy.AddComponent<DDrag> ();
		string events = "";
		drag.ActionDownEvent += () => events += "down ";
		drag.ActionMoveEvent += () => events += "move ";
		drag.ActionUpEvent += () => events += "up";
		// The Toy follows the pointer to x 3, y 2. This one move command raises at least two move
		// events, and release puts the Toy back at x 1.
		Play ("press Toy", "move 3 2 5");
		Assert.Equal (3f, Position ("Toy").x, 3);
		Assert.Equal (2f, Position ("Toy").y, 3);
		Play ("release");
		Assert.Equal (1f, Position ("Toy").x, 3);
		Assert.StartsWith ("down move move", events);
		Assert.EndsWith ("move up", events);
	}
}

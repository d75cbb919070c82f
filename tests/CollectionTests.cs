/*
 * Checks the tool-collection level. Each test opens it through Game.Start and drives it with typed
 * commands. It then reads the count on GameManager.Instance and the sprite colours, positions,
 * button states and sounds through the Game helpers.
 */
using UnityEngine;
using Xunit;
using static Game;

public class CollectionTests
{
	[Fact]
	public void FourItemsUnlockTheSecondSetAndEightBringTheNextButtonOnce ()
	{
		Start (2);
		// The seeded 6 reads 0 after the first frame. T2 belongs to the second set, and tapping it
		// before four items are in leaves it in place.
		GameManager.Instance.counter = 6;
		Play ("wait 0.1", "tap T2");
		Assert.Equal (0, GameManager.Instance.counter);
		Assert.NotNull (Find ("T2"));
		Play ("tap T9", "tap Soap", "tap tyre", "tap Brush1", "wait 1");
		Assert.Equal (4, GameManager.Instance.counter);
		foreach (string slot in new[] { "Tool6", "Tool3", "Tool1", "Tool5" }) {
			Assert.Equal (1f, Find (slot).GetComponent<tk2dSprite> ().color.r);
			Assert.Equal (9.37f, Position (slot).y, 3);
		}
		foreach (string item in new[] { "T2", "T3", "T4", "T12" })
			Assert.True (On (item));
		Assert.Equal (1f, Find ("Tool8").transform.localScale.x);
		Assert.Null (Find ("T9"));
		Assert.False (Playing ("CompoleteSound"));
		Play ("tap T2", "tap T3", "tap T4", "tap T12");
		Assert.Equal (8, GameManager.Instance.counter);
		Assert.Equal (1f, Find ("Tool4").GetComponent<tk2dSprite> ().color.g);
		Assert.True (Playing ("CompoleteSound"));
		// Once stopped by hand, the sound stays silent through the next second, so the eight-item
		// reward fires once.
		Find ("CompoleteSound").audio.Stop ();
		Play ("wait 1");
		Assert.False (Playing ("CompoleteSound"));
		Assert.Equal (4.37f, Position ("next_button").x, 3);
	}

	[Fact]
	public void AnItemCountsOnceEvenWhenTappedTwice ()
	{
		Start (2);
		Play ("wait 0.1");
		Find ("Soap").GetComponent<tk2dButton> ().Click ();
		Find ("Soap").GetComponent<tk2dButton> ().Click ();
		Assert.Equal (1, GameManager.Instance.counter);
	}

	[Fact]
	public void NextButtonLoadsTheWashScene ()
	{
		Start (2);
		Play ("wait 0.1");
		Play (CollectSteps);
		Assert.Equal (3, Application.loadedLevel);
	}
}

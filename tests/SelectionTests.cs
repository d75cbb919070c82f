/*
 * Checks the ship-selection level: the opening slide of the board and buttons, the four pools
 * moved round by Next and Back, choosing a ship, and leaving for the title. The waits set the
 * timings: a Next slide ends within 4.2 s and a Back slide within 2.2 s.
 */
using UnityEngine;
using Xunit;
using static Game;

public class SelectionTests
{
	[Fact]
	public void BoardNextAndBackSlideInThenTheBoardRocks ()
	{
		Start (1);
		Play ("wait 1.6");
		Assert.Equal (2.49f, Position ("Board").y, 3);
		Assert.Equal (1.52f, Position ("Next").y, 3);
		Assert.Equal (-1.26f, Position ("Back").y, 3);
		Play ("wait 1");
		Assert.InRange (Find ("Board").transform.localRotation.eulerAngles.z, 0.5f, 2f);
	}

	[Fact]
	public void NextSlidesThePoolsRoundWithShowerAndSounds ()
	{
		Start (1);
		Play ("wait 1.6", "tap Next");
		Assert.False (On ("Next"));
		Play ("wait 0.7");
		Assert.True (Playing ("Showerparticles"));
		Assert.True (Playing ("MoveSound"));
		Play ("wait 3.5");
		Assert.Equal (0.94f, Position ("Pool2").x, 3);
		Assert.Equal (8.97f, Position ("Pool1").x, 3);
		Assert.False (Playing ("Showerparticles"));
		Assert.True (Playing ("ShowerSound"));
		Assert.True (On ("Next") && On ("Back"));
		// Two more Next taps bring Pool4 to the middle at x 0.94. A third wraps back to Pool1, and
		// Back goes off again at the first pool.
		Play ("tap Next", "wait 4.2", "tap Next", "wait 4.2");
		Assert.Equal (0.94f, Position ("Pool4").x, 3);
		Play ("tap Next", "wait 4.2");
		Assert.Equal (0.94f, Position ("Pool1").x, 3);
		Assert.Equal (8.97f, Position ("Pool4").x, 3);
		Assert.False (On ("Back"));
		Play ("tap Next", "wait 4.2");
		Assert.Equal (0.94f, Position ("Pool2").x, 3);
	}

	[Fact]
	public void BackSlidesBackOnePoolAndIsOffAtTheFirstAndWhileASlidePlays ()
	{
		Start (1);
		Play ("wait 1.6");
		Assert.False (On ("Back"));
		Play ("tap Next", "wait 4.2", "tap Next");
		// Back stays off while the second slide is still playing, even though Pool2 is no longer
		// the first pool.
		Assert.False (On ("Back"));
		Play ("wait 4.2", "tap Back");
		Assert.False (On ("Back") || On ("Next"));
		Play ("wait 2.2");
		Assert.Equal (0.94f, Position ("Pool2").x, 3);
		Assert.Equal (8.97f, Position ("Pool3").x, 3);
		Assert.True (On ("Back"));
		Play ("tap Back", "wait 2.2");
		Assert.Equal (0.94f, Position ("Pool1").x, 3);
		Assert.False (On ("Back"));
		Assert.True (On ("Next"));
		Play ("tap Next", "wait 4.2");
		Assert.True (On ("Back"));
	}

	[Fact]
	public void ChoosingAShipKeepsItPlaysTheSoundAndLoadsTheCollectionHalfASecondLater ()
	{
		// Ship 0 is seeded so the assertion shows that the tap itself stores 1.
		Start (1, ship: 0);
		Play ("wait 1.6", "tap Ship1");
		Assert.Equal (1, GameManager.Instance.i_selectedChar);
		Assert.True (Playing ("Nextscene"));
		// At 0.4 s after the tap the level is still 1; by 0.5 s the collection level 2 has loaded.
		Play ("wait 0.4");
		Assert.Equal (1, Application.loadedLevel);
		Play ("wait 0.1");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void BackButtonLoadsTheTitle ()
	{
		Start (1);
		Assert.Contains ("level 0", Output ("tap Back_button"));
		Assert.Equal (0, Application.loadedLevel);
	}
}

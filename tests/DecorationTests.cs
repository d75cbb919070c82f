/*
 * Checks the decoration level that ends a round: its opening, the three decoration buttons, and
 * the Next_button with the Home and Replay buttons it brings. PlayRound also replays a whole
 * round, from choosing the ship onwards. Flag_Count is set after Start and before the first wait,
 * and the flag assertions show the level reads it only once frames run.
 */
using UnityEngine;
using Xunit;
using static Game;

public class DecorationTests
{
	/// <summary>From the scene's start, one piece of each decoration, until the Next_button is in.</summary>
	static readonly string[] Decorate = { "wait 2", "tap Button_1", "tap Button_2", "tap Button_3", "wait 1.5" };

	[Fact]
	public void StartAsksForTheAdShowsTheFlagAndTheShipThenSwitchesTheButtonsOn ()
	{
		Start (4, ship: 3);
		GameManager.Instance.Flag_Count = 2;
		Assert.Contains ("Ad asked for: Chartboost", Output ("wait 0.1"));
		Assert.Equal ("flag (2)", Sprite ("Flag"));
		Assert.Equal (-0.15f, Position ("Flag").y, 3);
		Assert.Equal (1f, Find ("Ship3").transform.localScale.x);
		Assert.Equal (0f, Find ("Ship4").transform.localScale.x);
		// The buttons are still off at 1.5 s and on by 1.6 s, which is why Decorate waits 2 s
		// before its first tap.
		Play ("wait 1.4");
		Assert.False (On ("Button_1"));
		Play ("wait 0.2");
		Assert.Equal (-4.16f, Position ("Button_3").x, 3);
		Assert.True (On ("Button_1") && On ("Button_2") && On ("Button_3"));
	}

	[Fact]
	public void AFlagCountOutsideOneToFiveKeepsTheFlag ()
	{
		Start (4);
		GameManager.Instance.Flag_Count = 6;
		Play ("wait 0.1");
		Assert.Null (Sprite ("Flag"));
	}

	[Fact]
	public void EachButtonCyclesItsDecorationAndAllThreeBringTheNextButton ()
	{
		Start (4);
		Play ("wait 2");
		// Four taps land back on Decoration-01, while five taps of Button_2 reach Star-05. With
		// only two of the three decorations set, the Next_button stays out at x 9.34.
		for (int i = 1; i <= 4; i++)
			Play ("tap Button_1");
		Assert.Equal ("Decoration-01", Sprite ("Balloon"));
		Assert.Equal (1f, Find ("Balloon").transform.localScale.x);
		for (int i = 1; i <= 5; i++)
			Play ("tap Button_2");
		Assert.Equal ("Star-05", Sprite ("Stars"));
		Play ("wait 1.5");
		Assert.Equal (9.34f, Position ("Next_button").x, 3);
		Play ("tap Button_3", "tap Button_3");
		Assert.Equal ("Sticker-02", Sprite ("Stickers"));
		Assert.Equal (1f, Find ("Stickers").transform.localScale.x);
		Play ("wait 1.5");
		Assert.Equal (4.3449f, Position ("Next_button").x, 3);
	}

	[Fact]
	public void NextButtonLeavesBringsHomeAndReplayAndTheCelebrationRepeats ()
	{
		Start (4);
		Play (Decorate);
		Play ("tap Next_button", "wait 1.6");
		Assert.Equal (-9.16f, Position ("Button_1").x, 3);
		Assert.Equal (-2.7878f, Position ("Home_Button").y, 3);
		Assert.Equal (-2.79f, Position ("Replay_Button").y, 3);
		Assert.True (Playing ("final_particles") && Playing ("finalsounds"));
		Find ("finalsounds").audio.Stop ();
		// After being stopped, the sound stays off for 1.6 s and is playing again 0.2 s later, so
		// the celebration restarts without any tap.
		Play ("wait 1.6");
		Assert.False (Playing ("finalsounds"));
		Play ("wait 0.2");
		Assert.True (Playing ("finalsounds"));
		Assert.Equal (9.3449f, Position ("Next_button").x, 3);
	}

	[Fact]
	public void HomeLoadsTheTitle ()
	{
		Start (4);
		Play (Decorate);
		Play ("tap Next_button", "wait 1.6", "tap Home_Button");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void ReplayStartsANewRoundThatPlaysToTheEnd ()
	{
		Start (1);
		PlayRound (4);
		Play ("tap Replay_Button");
		Assert.Equal (1, Application.loadedLevel);
		PlayRound (2);
		Assert.Equal (4, Application.loadedLevel);
		Assert.Equal (1f, Find ("Ship2").transform.localScale.x);
		Assert.Equal ("flag (4)", Sprite ("Flag"));
	}

	/// <summary>Slides the ship's pool in, chooses the ship, collects the tools, washes and decorates it.</summary>
	static void PlayRound (int ship)
	{
		Play ("wait 2");
		// Each Next slide ends within 4.2 s, so ship-1 taps bring that ship's pool to the middle.
		// The 0.6 s wait covers the half second before the collection level loads.
		for (int i = 1; i < ship; i++)
			Play ("tap Next", "wait 4.2");
		Play ("tap Ship" + ship, "wait 0.6");
		Play (CollectSteps);
		Play ("wait 2.5");
		foreach (string[] step in WashSteps)
			Play (step);
		Play ("tap Nextbtn");
		Play (Decorate);
		Assert.Equal (4.3449f, Position ("Next_button").x, 3);
		Play ("tap Next_button", "wait 2");
	}
}

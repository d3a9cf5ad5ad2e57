/*
 * Plays the demo level's toys: the flying bird, which drops eggs when tapped, the animals and the
 * sun, which play sounds, and black eggs while a bomb has just been tapped. Positions are read
 * from the show lines, and live components are found with FindObjectsOfType.
 */
using System.Globalization;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToyTests : PlayerTest {

	// The bird crosses the view and comes back; this plays on until it is well inside.
	void WaitForTheBirdInView () {
		// Reads the bird's x after "at=" and plays on in 0.1 s steps while it is above 3, for at
		// most 100 steps (10 s).
		for (int i = 0; i < 100 && float.Parse (Show ("bird").Split ("at=")[1].Split (',')[0], CultureInfo.InvariantCulture) > 3; i++) {
			Player.Wait (0.1f);
		}
	}

	[Fact]
	public void TheBirdDropsAnEggAndTheAnimalsAndTheSunSound () {
		Player.Load ("DemoLevel");
		WaitForTheBirdInView ();
		Player.Tap ("bird");
		Assert.Equal ("sound jajo", Printed ().Last ());
		string egg = Show ("jajo(Clone)");
		Assert.NotEqual ("", egg);
		Player.Wait (0.5f);
		// After 0.5 s (25 frames) the egg's line is expected to differ because it has fallen, and
		// after 2 more seconds the egg is expected to be gone.
		Assert.NotEqual (egg, Show ("jajo(Clone)"));
		Player.Wait (2);
		Assert.Equal ("", Show ("jajo(Clone)"));

		Player.Tap ("krowa");
		Player.Tap ("pibip");
		Player.Tap ("slonce");
		Assert.Equal (new[] { "sound krowa", "sound horn", "sound slonce" }, Printed ().TakeLast (3));
		Assert.Contains ("sprite=slonceClick", Show ("slonce"));
	}

	[Fact]
	public void ABombInViewTurnsTheBirdToBlackEggsUntilItLeavesTheView () {
		Player.Load ("DemoLevel");
		WaitFor ("bomb(Clone)");
		WaitForTheBirdInView ();
		WaitFor ("bomb(Clone)");
		Player.Tap ("bomb(Clone)");
		// These are the bird's animator values: a bomb tapped with the bird in view is expected to
		// switch it to its other state.
		Assert.Contains ("bird=0 birdFis=1", Show ("bird"));
		Assert.NotEqual ("", Show ("jajoCzarne(Clone)"));
		// The first egg falls out of the way of the next tap.
		Player.Wait (0.3f);
		Player.Tap ("bird");
		// Two black eggs and no white egg are expected while that state lasts.
		Assert.Equal (2, Show ("jajoCzarne(Clone)").Split ('\n').Length);
		Assert.Equal ("", Show ("jajo(Clone)"));

		// The test polls until the animator value returns to 0, then expects the bird's first
		// state back and white eggs again.
		WaitFor ("bird", "birdFis=0");
		Assert.Contains ("bird=1", Show ("bird"));
		WaitForTheBirdInView ();
		Player.Tap ("bird");
		Assert.NotEqual ("", Show ("jajo(Clone)"));
	}

	[Fact]
	public void AWhiteEggThatHitsACandyScores () {
		Player.Load ("DemoLevel");
		WaitFor ("candy_red(Clone)");
		WaitForTheBirdInView ();
		Player.Tap ("bird");
		// Each array holds only live components, so index 0 picks a live egg and a live candy.
		// Moving the candy onto the egg lets the next frame score 10 and deactivate the candy.
		Transform egg = ((jajoTrigger[])Object.FindObjectsOfType (typeof (jajoTrigger)))[0].transform;
		Transform candy = ((Candy[])Object.FindObjectsOfType (typeof (Candy)))[0].transform;
		candy.position = egg.position;
		Player.Wait (0.02f);
		Assert.Equal ("sound CollectSFX", Printed ().Last ());
		Assert.Contains ("\"Score: 10\"", Show ("Score"));
		Assert.False (candy.gameObject.activeSelf);
	}
}

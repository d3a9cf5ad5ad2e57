/*
 * Plays the shop: rounds are bought with saved gems behind a dark plane and a question, bought
 * rounds open through loading, and the menu and exit buttons lead back to the main menu. Each
 * check reads the show lines, the printed lines or PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ShopTests : PlayerTest {

	[Fact]
	public void ShopBuysARoundWithGemsAndOpensRounds () {
		// 100 gems; round 2 costs 40, so 60 are expected to remain and to be saved.
		PlayerPrefs.SetInt ("LiczbaKlejnotow", 100);
		Player.Load ("Shop");
		Assert.Contains ("text=\"100\"", Show ("Diaments"));
		Player.Tap ("BlackPlane2");
		Player.Tap ("Yes2");
		Assert.Contains ("text=\"60\"", Show ("Diaments"));
		Assert.Equal (60, PlayerPrefs.GetInt ("LiczbaKlejnotow"));
		Assert.True (PlayerPrefs.HasKey ("Unlock2f"));
		Assert.Equal ("", Show ("BlackPlane2"));
		Assert.Equal ("", Show ("Question2"));
		// 60 gems still cover round 3 (40) but no longer round 4 (80).
		Assert.Equal ("", Show ("Lock3"));
		Assert.NotEqual ("", Show ("Lock4"));

		Player.Load ("Shop");
		// A fresh load is expected to read the saved unlock, so round 2 stays open while round 3
		// is still covered.
		Assert.Equal ("", Show ("BlackPlane2"));
		Assert.NotEqual ("", Show ("BlackPlane3"));
		Player.Tap ("Round2");
		Assert.Equal ("scene Loading", Printed ().Last ());
		// PlayerTest resets all five numerZiemia counters to 0; opening round 2 is expected to set
		// each of them to 1.
		Assert.Equal (new[] { 1, 1, 1, 1, 1 }, new[] { tloZiemia.numerZiemia, tloTecza.numerZiemia, tloChmurki.numerZiemia, tloKrajobraz.numerZiemia, tloKolor.numerZiemia });

		Player.Load ("Shop");
		Player.Tap ("Menu");
		Assert.Equal ("scene MainMenu", Printed ().Last ());
		Player.Load ("Shop");
		Player.Tap ("Exit");
		Assert.Equal (new[] { "sound click", "scene MainMenu" }, Printed ().TakeLast (2));
	}

	// A round not bought lies under its dark plane, which takes the tap.
	[Fact]
	public void ARoundNotBoughtOpensNoSceneAndAsksOnlyWhenTheGemsCoverTheCostAndNoLeavesAllAsItWas () {
		// 79 gems are one short of round 4's 80, so its tap is expected to ask nothing, while
		// round 3 at 40 does ask.
		PlayerPrefs.SetInt ("LiczbaKlejnotow", 79);
		Player.Load ("Shop");
		Player.Tap ("Round4");
		Assert.Equal ("", Show ("Question4"));
		Player.Tap ("Round3");
		Assert.NotEqual ("", Show ("Question3"));
		// Only the load's scene line is printed, so neither tap on a round that is not bought
		// opened a scene or played a click.
		Assert.Equal (new[] { "scene Shop" }, Printed ());
		Player.Tap ("No3");
		Assert.Equal ("", Show ("Question3"));
		Assert.NotEqual ("", Show ("BlackPlane3"));
		Assert.Equal (79, PlayerPrefs.GetInt ("LiczbaKlejnotow"));
		Assert.False (PlayerPrefs.HasKey ("Unlock3"));
	}
}

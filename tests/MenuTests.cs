/*
 * Plays the main menu, exit and loading scenes through the player's load, key, tap and wait calls,
 * then checks the lines the run printed and the PlayerPrefs values left behind. Each test starts
 * from the fresh prefs file and static state that the PlayerTest constructor sets up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : PlayerTest {

	[Fact]
	public void MainMenuShowsTheRecordAndLeadsToShopAndExit () {
		Player.Load ("MainMenu");
		// This test's prefs file holds no Score key yet, so the record is expected to show as the
		// dash placeholder.
		Assert.Contains ("text=\"- -\"", Show ("BestScore"));
		// Escape is held for one frame only, and that frame is expected to end with the Exit scene
		// requested.
		Player.Key ("Escape");
		Assert.Equal ("scene Exit", Printed ().Last ());

		// The record is saved before the menu is loaded again, so the new menu can read it.
		PlayerPrefs.SetInt ("Score", 120);
		Player.Load ("MainMenu");
		Assert.Contains ("text=\"120\"", Show ("BestScore"));
		Player.Tap ("Exit");
		// The click sound is expected to print just before the scene line, as the last two printed
		// lines.
		Assert.Equal (new[] { "sound click", "scene Exit" }, Printed ().TakeLast (2));
		Player.Load ("MainMenu");
		Player.Tap ("Play");
		Assert.Equal (new[] { "sound click", "scene Shop" }, Printed ().TakeLast (2));
	}

	[Fact]
	public void MusicStaysASingleCopy () {
		Player.Load ("MainMenu");
		// Show prints one line for each live object of that name, so a single line after two loads
		// and one frame (0.02 s) means one Music copy.
		Player.Load ("MainMenu");
		Player.Wait (0.02f);
		Assert.Single (Show ("Music").Split ('\n'));
	}

	[Fact]
	public void ExitShowsAnAdThenQuitsWithTheClick () {
		Player.Load ("Exit");
		// 2.9 s is 145 frames with no ad yet; the next 0.2 s (10 frames) brings the total to 3.1
		// s, by which point the ad is expected.
		Player.Wait (2.9f);
		Assert.DoesNotContain ("ad", Printed ());
		Player.Wait (0.2f);
		Player.Tap ("More");
		Player.Tap ("Quit");
		// Skip(1) drops the line printed for loading Exit, which comes before the ad.
		Assert.Equal (new[] { "ad", "url https://play.google.com/store/apps/developer?id=Sample+Studio", "sound click", "quit" }, Printed ().Skip (1));
		Assert.True (Player.quit);
	}

	[Theory]
	[InlineData ("Loading", "DemoLevel")]
	[InlineData ("LoadingShop", "Shop")]
	public void LoadingFillsTheBarThenOpensTheNextScene (string scene, string next) {
		// The loading counter starts at 4 and is expected to read 5 once the next scene has been
		// requested.
		PlayerPrefs.SetInt ("adsLoading", 4);
		Player.Load (scene);
		// 1.1 s is 55 frames, after which the bar is expected to be 40% full; the next 1.4 s (70
		// frames) brings the total to 2.5 s.
		Player.Wait (1.1f);
		Assert.Contains ("fill=0.40", Show ("Progress"));
		Player.Wait (1.4f);
		Assert.Equal ("scene " + next, Printed ().Last ());
		Assert.Equal (5, PlayerPrefs.GetInt ("adsLoading"));
	}
}

/*
 * Plays rounds of the demo level and checks score, lives, gems, pause, game over, record keeping,
 * rainbow stripes and the board's look through show lines and PlayerPrefs. Waits advance 0.02 s a
 * frame, and WaitFor polls every 0.1 s, for up to 60 s of game time, until the wanted object is
 * live.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RoundTests : PlayerTest {

	/// <summary>
	/// Show(null) lists every live object. The filter keeps clones whose sprite renderer is on and
	/// comes first in the line, which holds only for objects with no text or texture part, since
	/// those would be printed ahead of the renderer.
	/// </summary>
	string Candies () {
		return string.Join ("\n", Show (null).Split ('\n').Where (l => l.Contains ("(Clone) renderer=on")));
	}

	[Fact]
	public void TapsScoreAndALandedCandyCosts25 () {
		Player.Load ("DemoLevel");
		// 2.5 s is 125 frames; by then the Wait text is expected to be off and candies to be
		// falling.
		Player.Wait (2.5f);
		Assert.Contains ("text(off)", Show ("Wait"));
		Assert.NotEqual ("", Candies ());

		WaitFor ("bombSmile(Clone)");
		Player.Tap ("bombSmile(Clone)");
		Assert.Equal ("sound balon", Printed ().Last ());
		Assert.Contains ("\"Score: 100\"", Show ("Score"));

		WaitFor ("candy_red(Clone)");
		Player.Tap ("candy_red(Clone)");
		Assert.Equal ("sound CollectSFX", Printed ().Last ());
		// A tapped red candy is expected to add 10 to the 100 from the smile, giving 110, with a
		// green +10 popup.
		Assert.Contains ("\"Score: 110\"", Show ("Score"));
		Assert.Contains ("text=\"+10\" color=0.00,1.00,0.00", Show ("ScorePopup(Clone)"));
		Assert.NotEqual ("", Show ("candyFX(Clone)"));

		// The test polls until a red -25 popup shows, which is expected once a candy has landed,
		// taking the score from 110 to 85.
		Assert.Contains ("color=1.00,0.00,0.00", WaitFor ("ScorePopup(Clone)", "text=\"-25\""));
		Assert.Contains ("\"Score: 85\"", Show ("Score"));
	}

	[Fact]
	public void ABombShakesTheCameraAndCostsALifeWithTheScoreKeptAt0 () {
		Player.Load ("DemoLevel");
		WaitFor ("bomb(Clone)");
		Player.Tap ("bomb(Clone)");
		Assert.Equal ("sound ExplosionSFX", Printed ().Last ());
		// One bomb is expected to take lives from 3 to 2 and to leave a score of 0 at 0, not below
		// it.
		Assert.Contains ("\" 2\"", Show ("Lifes"));
		Assert.Contains ("\"Score: 0\"", Show ("Score"));
		Assert.NotEqual ("", Show ("bombFX(Clone)"));
		Assert.DoesNotContain ("at=0.00,0.00", Show ("Main Camera"));
		// The camera is expected to be off its rest point while shaking and back at 0,0 after 1 s
		// (50 frames).
		Player.Wait (1);
		Assert.Contains ("at=0.00,0.00", Show ("Main Camera"));
	}

	[Fact]
	public void GemsAreSavedAndHeartsAddALife () {
		Player.Load ("DemoLevel");
		// A heart rolled hidden stays in the pool, so no live heart is hidden.
		Player.Wait (30);
		Assert.DoesNotContain ("renderer=off", Show ("serce(Clone)"));
		WaitFor ("serce(Clone)");
		Player.Tap ("serce(Clone)");
		Assert.Equal ("sound serce", Printed ().Last ());
		// A heart is expected to raise lives from 3 to 4.
		Assert.Contains ("\" 4\"", Show ("Lifes"));

		WaitFor ("klejnot(Clone)");
		Player.Tap ("klejnot(Clone)");
		Assert.Equal ("sound krysztal", Printed ().Last ());
		// Each gem is saved at once, so PlayerPrefs holds 1 before the round ends.
		Assert.Equal (1, PlayerPrefs.GetInt ("LiczbaKlejnotow"));
		Assert.Contains ("\" 1\"", Show ("Klejnoty"));
	}

	[Fact]
	public void PauseStopsTheRoundUntilContinueAndExitOpensLoadingShop () {
		Player.Load ("DemoLevel");
		Player.Wait (3);
		Player.Tap ("Pause");
		Assert.Contains ("texture=on", Show ("Continue"));
		Assert.Contains ("texture=on", Show ("Exit"));
		Assert.Contains ("texture=off", Show ("Pause"));
		// The candies' show lines include their positions, so an equal string after 1 s means
		// nothing moved during the pause.
		string candies = Candies ();
		Player.Wait (1);
		Assert.Equal (candies, Candies ());

		Player.Tap ("Continue");
		// 0.2 s (10 frames) after Continue, the candies are expected to have moved again.
		Player.Wait (0.2f);
		Assert.NotEqual (candies, Candies ());
		Assert.Contains ("texture=off", Show ("Continue"));
		Player.Tap ("Pause");
		Player.Tap ("Exit");
		Assert.Equal ("scene LoadingShop", Printed ().Last ());
	}

	[Fact]
	public void ThreeBombsEndTheRoundWithTheRecordSavedAndReplayStartsAgain () {
		Player.Load ("DemoLevel");
		// Three bombs take all three lives. The smile is tapped before the third bomb so that the
		// final score is above 0 and can become the record.
		for (int i = 0; i < 3; i++) {
			if (i == 2) {
				// The smile's +100 is tapped with the last bomb in view, before landed candies cost it.
				WaitUntil (() => Show ("bomb(Clone)") != "" && Show ("bombSmile(Clone)") != "");
				Player.Tap ("bombSmile(Clone)");
			}
			WaitFor ("bomb(Clone)");
			Player.Tap ("bomb(Clone)");
		}
		Assert.Contains ("texture=on", Show ("Replay"));
		Assert.Contains ("texture=on", Show ("Exit"));
		Assert.Equal ("", Candies ());
		// The record is read back from PlayerPrefs, and the game over lines are expected to show
		// that same number.
		int score = PlayerPrefs.GetInt ("Score");
		Assert.True (score > 0);
		Assert.Contains ("\"Score: " + score + "\"", Show ("Score"));
		Assert.Contains ("text=\"New record: " + score + "!\"", Show ("NewBestScore"));

		Player.Tap ("Replay");
		Assert.Equal ("scene DemoLevel", Printed ().Last ());
		// 0.1 s (5 frames) after Replay, the new round is expected to show full lives and a zero
		// score.
		Player.Wait (0.1f);
		Assert.Contains ("\" 3\"", Show ("Lifes"));
		Assert.Contains ("\"Score: 0\"", Show ("Score"));
	}

	[Fact]
	public void ARecordThatIsNotBeatenStays () {
		// A record of 100000 is not beaten here. Setting Lifes to 1 through GameManager.instance
		// lets a single bomb end the round.
		PlayerPrefs.SetInt ("Score", 100000);
		Player.Load ("DemoLevel");
		GameManager.instance.Lifes = 1;
		WaitFor ("bomb(Clone)");
		Player.Tap ("bomb(Clone)");
		Assert.Contains ("texture=on", Show ("Replay"));
		Assert.Contains ("text(off)", Show ("NewBestScore"));
		Assert.Equal (100000, PlayerPrefs.GetInt ("Score"));
		Player.Tap ("Exit");
		Assert.Equal ("scene LoadingShop", Printed ().Last ());
	}

	[Fact]
	public void TheTenthBlueCandyColoursTheBlueStripe () {
		Player.Load ("DemoLevel");
		for (int i = 0; i < 10; i++) {
			// This is checked before each tap, so after nine blue candies the stripe is still
			// white at 0.20 alpha; only the tenth is expected to turn it cyan at 0.50.
			Assert.Contains ("color=1.00,1.00,1.00,0.20", Show ("tecza2"));
			WaitFor ("candy_blue(Clone)");
			Player.Tap ("candy_blue(Clone)");
		}
		Assert.Contains ("color=0.00,1.00,1.00,0.50", Show ("tecza2"));
	}

	[Fact]
	public void EachColourUnlockedRaisesTheNextThresholdAndCaveStripesTurnOpaque () {
		// Set before the load to pick the cave stripes, which are expected to turn fully opaque
		// (alpha 1.00) rather than 0.50 as in the rainbow round.
		tloTecza.numerZiemia = 3;
		Player.Load ("DemoLevel");
		// One frame is played before GameManager.instance is read.
		Player.Wait (0.02f);
		GameManager manager = GameManager.instance;
		manager.niebieski = 10;
		manager.pomaranczowy = 10;
		// Blue at 10 is expected to unlock tecza2. Orange at 10 is expected to stay locked, since
		// the threshold has risen; at 30 it unlocks, and the next threshold reads 50.
		manager.SprawdzTecze ();
		Assert.Contains ("color=0.00,1.00,1.00,1.00", Show ("tecza2"));
		Assert.Contains ("color=1.00,1.00,1.00,0.20", Show ("tecza4"));
		manager.pomaranczowy = 30;
		manager.SprawdzTecze ();
		Assert.Contains ("color=1.00,0.50,0.00,1.00", Show ("tecza4"));
		Assert.Equal (50, manager.doZdobycia);
	}

	[Theory]
	[InlineData ("Shop", "Round4", "Jaskinia", "sprite=ziemiaJaskinia", "sprite=jaskinia")]
	[InlineData ("Plansze", "startPlansza1", "Tecza", "sprite=ziemia1", "sprite=none")]
	public void TheChosenBoardSetsTheLookOfTheRound (string scene, string board, string stripes, string ground, string scenery) {
		// Unlock4 lets the shop's Round4 be tapped as a bought round. The rows expect round 4 from
		// the shop to give the cave look, and board 1 from the pager the rainbow look with the
		// sun.
		PlayerPrefs.SetInt ("Unlock4", 1);
		Player.Load (scene);
		Player.Tap (board);
		// 3 s is 150 frames, enough to pass through loading so that the last printed line is the
		// DemoLevel scene.
		Player.Wait (3);
		Assert.Equal ("scene DemoLevel", Printed ().Last ());
		Assert.NotNull (GameObject.FindGameObjectWithTag (stripes));
		Assert.Null (GameObject.FindGameObjectWithTag (stripes == "Tecza" ? "Jaskinia" : "Tecza"));
		Assert.Equal (stripes == "Tecza", GameObject.FindGameObjectWithTag ("Slonce") != null);
		Assert.Contains (ground, Show ("Ground"));
		Assert.Contains (scenery, Show ("krajobraz"));
		Assert.Contains (stripes == "Tecza" ? "color=0.50,0.80,1.00" : "color=0.20,0.15,0.10", Show ("niebo"));
		Assert.Contains (stripes == "Tecza" ? "sprite=chmurki" : "sprite=none", Show ("chmurki"));
	}
}

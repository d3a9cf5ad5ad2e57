/*
 * Plays the board pager: arrows page from board to board, a locked board can be bought with saved
 * gems through a yes/no question, and an open board starts a round. The Dark and Light lines tell
 * the curtain over a board apart while it is locked and while the question is asked.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlanszeTests : PlayerTest {

	/// <summary>
	/// These are the parts of the curtain's show line that follow its name: the sprite renderer
	/// state, the sprite, and the colour with two decimals for each component.
	/// </summary>
	const string Dark = "renderer=on sprite=none color=0.00,0.00,0.00,0.70";
	const string Light = "renderer=on sprite=none color=1.00,1.00,1.00,0.30";

	[Fact]
	public void PagerUnlocksABoardWithGemsAndOpensIt () {
		// 150 gems cover board 2; buying it is expected to leave 50, shown with a leading space.
		PlayerPrefs.SetInt ("LiczbaKlejnotow", 150);
		Player.Load ("Plansze");
		Player.Tap ("strzalka1");
		Assert.Contains (Dark, Show ("Zaslona"));
		// A non-empty Show means a live object of that name exists; an empty one means there is
		// none.
		Assert.NotEqual ("", Show ("BlockElements2"));
		Assert.Equal ("", Show ("startPlansza2"));

		Player.Tap ("KlejnotyLvl2");
		Assert.Contains (Light, Show ("Zaslona"));
		Assert.Contains ("renderer=on", Show ("yes"));
		Assert.Contains ("renderer=on", Show ("no"));
		Player.Tap ("yes");
		Assert.Contains ("text=\" 50\"", Show ("Klejnoty"));
		Assert.Equal (50, PlayerPrefs.GetInt ("LiczbaKlejnotow"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Unlock2f"));
		Assert.Contains ("renderer=off", Show ("yes"));

		Player.Tap ("startPlansza2");
		Assert.Equal ("scene Loading", Printed ().Last ());
		// PlayerTest resets tloKolor.numerZiemia to 0, so the 1 here can come only from starting
		// board 2.
		Assert.Equal (1, tloKolor.numerZiemia);
	}

	[Fact]
	public void NoKeepsTheGemsAndTooFewGemsOfferNothing () {
		PlayerPrefs.SetInt ("LiczbaKlejnotow", 150);
		Player.Load ("Plansze");
		Player.Tap ("strzalka1");
		Player.Tap ("KlejnotyLvl2");
		Player.Tap ("no");
		Assert.Contains ("renderer=off", Show ("yes"));
		Assert.Contains (Dark, Show ("Zaslona"));
		Assert.NotEqual ("", Show ("BlockElements2"));
		Assert.Equal (150, PlayerPrefs.GetInt ("LiczbaKlejnotow"));
		// Answering no is expected to write no unlock key and to spend no gems.
		Assert.False (PlayerPrefs.HasKey ("Unlock2f"));

		// Boards 4 and 5 cost 300.
		Player.Tap ("strzalka2Prawo");
		Player.Tap ("strzalka3Prawo");
		Player.Tap ("KlejnotyLvl4");
		// 150 gems fall short of the 300 that board 4 costs, so no question is expected.
		Assert.Contains ("renderer=off", Show ("yes"));
	}

	[Fact]
	public void ArrowsPageTheBoardsAndAnOpenBoardIsLit () {
		// Saved before the load, this marks board 2 as bought, so paging to it is expected to show
		// no curtain.
		PlayerPrefs.SetInt ("Unlock2f", 1);
		Player.Load ("Plansze");
		Player.Tap ("strzalka1");
		Assert.Contains ("renderer=off", Show ("Zaslona"));
		Assert.NotEqual ("", Show ("startPlansza2"));
		// Each right arrow is expected to hide board n and show board n+1; the loop ends on board
		// 6.
		for (int n = 2; n <= 5; n++) {
			Player.Tap ("strzalka" + n + "Prawo");
			Assert.Equal ("", Show ("plansza" + n));
			Assert.NotEqual ("", Show ("plansza" + (n + 1)));
		}
		// The left arrows walk back from board 6 to board 1, so board 2 is hidden once again at
		// the end.
		for (int n = 6; n >= 2; n--) {
			Player.Tap ("strzalka" + n + "Lewo");
			Assert.NotEqual ("", Show ("plansza" + (n - 1)));
		}
		Assert.Equal ("", Show ("plansza2"));
	}
}

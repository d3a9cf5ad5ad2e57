using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The scenes, built in code as the scene files and the Inspector would: names, tags, components,
/// field values and positions. Art is a placeholder: a sprite or clip with a name.
/// </summary>
public static class Scenes {

	public static void Register () {
		SceneManager.scenes["MainMenu"] = MainMenuScene;
		SceneManager.scenes["Exit"] = ExitScene;
		SceneManager.scenes["Loading"] = LoadingScene;
		SceneManager.scenes["LoadingShop"] = LoadingScene;
		SceneManager.scenes["Shop"] = ShopScene;
		SceneManager.scenes["Plansze"] = PlanszeScene;
	}

	//	Parts

	static GameObject Obj (string name, float x, float y, Transform parent = null) {
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.transform.parent = parent;
		return go;
	}

	static GameObject MainCamera () {
		GameObject cam = Obj ("Main Camera", 0, 0);
		cam.transform.position = new Vector3 (0, 0, -10);
		cam.tag = "MainCamera";
		cam.AddComponent<Camera> ();
		return cam;
	}

	static Sprite Art (string name) {
		return new Sprite { name = name };
	}

	static AudioClip Click () {
		return new AudioClip { name = "click" };
	}

	// GUI positions are viewport coordinates.
	static GUIText Label (string name, float x, float y, Transform parent = null) {
		return Obj (name, x, y, parent).AddComponent<GUIText> ();
	}

	static GUITexture Texture (string name, float x, float y, float width, float height) {
		GameObject go = Obj (name, x, y);
		go.AddComponent<TextureScale> ().textureSize = new Vector2 (width, height);
		return go.AddComponent<GUITexture> ();
	}

	static GameObject Button (string name, float x, float y, System.Action click, Transform parent = null) {
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<Button> ().onClick.AddListener (click);
		return go;
	}

	static T Sprite<T> (string name, float x, float y, float width, float height, Transform parent = null) where T : Component, new () {
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<SpriteRenderer> ().sprite = Art (name);
		go.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
		return go.AddComponent<T> ();
	}

	//	MainMenu

	static void MainMenuScene () {
		MainCamera ();
		GUITexture play = Texture ("Play", 0.5f, 0.6f, 0.3f, 0.15f);
		GUITexture exit = Texture ("Exit", 0.5f, 0.3f, 0.3f, 0.15f);
		GUIText bestScore = Label ("BestScore", 0.5f, 0.9f);
		bestScore.gameObject.AddComponent<TextScale> ();

		GameObject menu = Obj ("Menu", 0, 0);
		MainMenu mainMenu = menu.AddComponent<MainMenu> ();
		mainMenu.Play = play;
		mainMenu.Exit = exit;
		mainMenu.BestScore = bestScore;
		mainMenu.clickSound = Click ();
		menu.AddComponent<time> ();
		menu.AddComponent<liczbaWejscAdd> ();

		GameObject music = Obj ("Music", 0, 0);
		music.AddComponent<dont> ();
		music.AddComponent<AudioSource> ();
	}

	//	Exit

	static void ExitScene () {
		MainCamera ();
		quit quitButton = Sprite<quit> ("Quit", 0, -2, 4, 1.5f);
		quitButton.clickSound = Click ();
		quitButton.gameObject.AddComponent<AudioSource> ();
		GameObject more = Obj ("More", 0, 2);
		more.AddComponent<Button> ().onClick.AddListener (more.AddComponent<moreFrom> ().more);
		Obj ("Ads", 0, 0).AddComponent<UnityAdsExample> ();
	}

	//	Loading and LoadingShop

	static void LoadingScene () {
		MainCamera ();
		Image progress = Obj ("Progress", 0, 0).AddComponent<Image> ();
		progress.fillAmount = 0;
		GameObject load = Obj ("Loading", 0, 0);
		load.AddComponent<loading> ().progress = progress;
		load.AddComponent<time> ();
	}

	//	Shop

	static void ShopScene () {
		MainCamera ();
		shop shopScript = Obj ("Shop", 0, 0).AddComponent<shop> ();
		shopScript.txtDiaments = Obj ("Diaments", 0, 4).AddComponent<Text> ();
		for (int i = 0; i < 6; i++) {
			int round = i;
			Button ("Round" + (i + 1), -4 + 4 * (i % 3), i < 3 ? 2 : -1, () => shopScript.chooseLvl (round));
		}
		for (int k = 2; k <= 6; k++) {
			int index = k - 2;
			roundSetting setting = new roundSetting ();
			setting.blackPlanes = Button ("BlackPlane" + k, -4 + 4 * ((k - 1) % 3), k < 4 ? 2 : -1, () => shopScript.checkDiaments (index));
			setting.locks = Obj ("Lock" + k, setting.blackPlanes.transform.position.x, setting.blackPlanes.transform.position.y, setting.blackPlanes.transform);
			setting.questions = Obj ("Question" + k, 0, 0.5f);
			Button ("Yes" + k, -2, 0.5f, () => shopScript.checkBuyYes (index), setting.questions.transform);
			Button ("No" + k, 2, 0.5f, () => shopScript.checkBuyNo (index), setting.questions.transform);
			shopScript.roundsSettings.Add (setting);
		}
		Button ("Menu", -7, 4, shopScript.toMenu);

		// The Exit texture leads back to MainMenu through a MainMenu script.
		MainMenu exitMenu = Obj ("ExitMenu", 0, 0).AddComponent<MainMenu> ();
		exitMenu.Exit = Texture ("Exit", 0.9f, 0.1f, 0.15f, 0.1f);
		exitMenu.clickSound = Click ();
	}

	//	Plansze, the board pager

	static void PlanszeScene () {
		MainCamera ();
		ZaslonaPytanie zaslona = Obj ("Zaslona", 0, 0).AddComponent<ZaslonaPytanie> ();
		zaslona.gameObject.AddComponent<SpriteRenderer> ();
		zaslona.lighting = new Color (1, 1, 1, 0.3f);
		zaslona.dark = new Color (0, 0, 0, 0.7f);

		GameObject[] boards = new GameObject[7];
		GameObject[] starts = new GameObject[7];
		GameObject[] blocks = new GameObject[7];
		GameObject[] checks = new GameObject[7];
		for (int n = 1; n <= 6; n++) {
			boards[n] = Obj ("plansza" + n, 0, 0);
			Transform board = boards[n].transform;
			if (n <= 5) {
				starts[n] = Sprite<WyborPlanszy> ("startPlansza" + n, 0, 0, 4, 3, board).gameObject;
			}
			if (n >= 2) {
				blocks[n] = Obj ("BlockElements" + n, 0, 0, board);
				checks[n] = Obj ("sprawdz" + n, 0, -4, board);
				checks[n].AddComponent<BoxCollider2D> ();
			}
		}
		List<strzalki> arrows = new List<strzalki> ();
		arrows.Add (Sprite<strzalki> ("strzalka1", 7, 0, 1.5f, 1.5f, boards[1].transform));
		for (int n = 2; n <= 6; n++) {
			arrows.Add (Sprite<strzalki> ("strzalka" + n + "Lewo", -7, 0, 1.5f, 1.5f, boards[n].transform));
			if (n <= 5) {
				arrows.Add (Sprite<strzalki> ("strzalka" + n + "Prawo", 7, 0, 1.5f, 1.5f, boards[n].transform));
			}
		}

		ok yes = Sprite<ok> ("yes", -3, -2.5f, 2, 1.5f);
		okNo no = Sprite<okNo> ("no", 3, -2.5f, 2, 1.5f);
		foreach (GameObject button in new[] { yes.gameObject, no.gameObject }) {
			button.GetComponent<Renderer> ().enabled = false;
			button.GetComponent<Collider2D> ().enabled = false;
		}
		yes.yes = no.yes = yes.gameObject;
		yes.no = no.no = no.gameObject;

		GUIText klejnoty = Label ("Klejnoty", 0.9f, 0.95f);
		klejnoty.gameObject.AddComponent<TextScaleKlejnot> ().KlejnotyUI = klejnoty;

		GameObject[] labels = new GameObject[6];
		for (int k = 2; k <= 5; k++) {
			labels[k] = Label ("KlejnotyLvl" + k, 0.5f, 0.25f, boards[k].transform).gameObject;
		}
		for (int k = 2; k <= 5; k++) {
			TextScaleUnlock unlock = labels[k].AddComponent<TextScaleUnlock> ();
			unlock.StartPlansza2 = starts[2];
			unlock.StartPlansza3 = starts[3];
			unlock.StartPlansza4 = starts[4];
			unlock.StartPlansza5 = starts[5];
			unlock.BlockElements2 = blocks[2];
			unlock.BlockElements3 = blocks[3];
			unlock.BlockElements4 = blocks[4];
			unlock.BlockElements5 = blocks[5];
			unlock.BlockElements6 = blocks[6];
			unlock.yes2 = yes.gameObject;
			unlock.no2 = no.gameObject;
			unlock.sprawdz2 = checks[2];
			unlock.sprawdz3 = checks[3];
			unlock.sprawdz4 = checks[4];
			unlock.sprawdz5 = checks[5];
			unlock.sprawdz6 = checks[6];
			unlock.klejnotyLvl2 = labels[2];
			unlock.klejnotyLvl3 = labels[3];
			unlock.klejnotyLvl4 = labels[4];
			unlock.klejnotyLvl5 = labels[5];
			unlock.KlejnotyUI = klejnoty;
		}
		foreach (strzalki arrow in arrows) {
			arrow.plansza1 = boards[1];
			arrow.plansza2 = boards[2];
			arrow.plansza3 = boards[3];
			arrow.plansza4 = boards[4];
			arrow.plansza5 = boards[5];
			arrow.plansza6 = boards[6];
			arrow.yes = yes.gameObject;
			arrow.no = no.gameObject;
			arrow.StartPlansza2 = starts[2];
			arrow.StartPlansza3 = starts[3];
			arrow.StartPlansza4 = starts[4];
			arrow.StartPlansza5 = starts[5];
			arrow.BlockElements2 = blocks[2];
			arrow.BlockElements3 = blocks[3];
			arrow.BlockElements4 = blocks[4];
			arrow.BlockElements5 = blocks[5];
			arrow.BlockElements6 = blocks[6];
		}
		for (int n = 2; n <= 6; n++) {
			boards[n].SetActive (false);
		}
	}
}

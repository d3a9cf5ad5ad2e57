/*
 * Builds each scene in code. Register maps each scene name to a builder method in
 * SceneManager.scenes, and loading that name runs the method. The method makes objects through
 * small helpers, then fills the scripts' fields with references to one another, as the Inspector
 * would. Objects to be spawned later, such as candies, effects, eggs, the border, the trail and
 * the score popup, are built once and passed through Player.Prefab before they are stored on the
 * GameManager. Order matters in places: objects that several scripts share are all made before any
 * script is filled, and Plansze hides boards 2 to 6 only after every link is set.
 */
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
		// Each entry stores a builder method rather than built objects, so every load of a name
		// runs its method again and makes a new set of objects.
		SceneManager.scenes["MainMenu"] = MainMenuScene;
		SceneManager.scenes["Exit"] = ExitScene;
		SceneManager.scenes["Loading"] = LoadingScene;
		// Loading and LoadingShop map to the same builder, so both scenes hold identical objects
		// under different scene names.
		SceneManager.scenes["LoadingShop"] = LoadingScene;
		SceneManager.scenes["Shop"] = ShopScene;
		SceneManager.scenes["Plansze"] = PlanszeScene;
		SceneManager.scenes["DemoLevel"] = DemoLevelScene;
	}

	//	Parts

	static GameObject Obj (string name, float x, float y, Transform parent = null) {
		// Every object made here starts with z 0 and is placed before it is given a parent; a null
		// parent leaves it at the root.
		GameObject go = new GameObject (name);
		go.transform.position = new Vector3 (x, y, 0);
		go.transform.parent = parent;
		return go;
	}

	static GameObject MainCamera () {
		GameObject cam = Obj ("Main Camera", 0, 0);
		// Obj put the camera at z 0, so it is moved back to z -10 here. Camera.main finds the
		// camera by the MainCamera tag, so without this tag Camera.main is null, and world taps
		// and visibility checks find no camera.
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
		// The width and height go only to a TextureScale on the same object; the GUITexture is
		// added last and is given no size here.
		go.AddComponent<TextureScale> ().textureSize = new Vector2 (width, height);
		return go.AddComponent<GUITexture> ();
	}

	static GameObject Button (string name, float x, float y, System.Action click, Transform parent = null) {
		GameObject go = Obj (name, x, y, parent);
		// A tap goes to the newest live Button at the tapped Button's exact position, so a Button
		// made later on the same spot takes the click from an earlier one.
		go.AddComponent<Button> ().onClick.AddListener (click);
		return go;
	}

	/// <summary>
	/// Makes a world-space object that can be tapped. Its sprite is named after the object, and
	/// taps and contacts test against the width-by-height box around its position. The added T is
	/// returned so the caller can set its fields.
	/// </summary>
	static T Sprite<T> (string name, float x, float y, float width, float height, Transform parent = null) where T : Component, new () {
		GameObject go = Obj (name, x, y, parent);
		go.AddComponent<SpriteRenderer> ().sprite = Art (name);
		go.AddComponent<BoxCollider2D> ().size = new Vector2 (width, height);
		return go.AddComponent<T> ();
	}

	//	MainMenu

	static void MainMenuScene () {
		MainCamera ();
		// The positions are viewport fractions: Play is centred 60% of the way up the screen and
		// Exit 30%.
		GUITexture play = Texture ("Play", 0.5f, 0.6f, 0.3f, 0.15f);
		GUITexture exit = Texture ("Exit", 0.5f, 0.3f, 0.3f, 0.15f);
		GUIText bestScore = ScaledLabel ("BestScore", 0.5f, 0.9f);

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
		// Quit is a world sprite, so taps reach it through its 4 by 1.5 box around (0, -2), that
		// is x -2 to 2 and y -2.75 to -1.25.
		quit quitButton = Sprite<quit> ("Quit", 0, -2, 4, 1.5f);
		quitButton.clickSound = Click ();
		quitButton.gameObject.AddComponent<AudioSource> ();
		GameObject more = Obj ("More", 0, 2);
		// The moreFrom component is created inside the call, before AddListener runs, so the
		// listener is bound to the more method of that component on this same object.
		more.AddComponent<Button> ().onClick.AddListener (more.AddComponent<moreFrom> ().more);
		Obj ("Ads", 0, 0).AddComponent<UnityAdsExample> ();
	}

	//	Loading and LoadingShop

	static void LoadingScene () {
		MainCamera ();
		Image progress = Obj ("Progress", 0, 0).AddComponent<Image> ();
		// The fill starts at 0, and the loading script is given this Image to update.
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
			// This copies i for the lambda. A C# for-loop variable is shared by every iteration,
			// so capturing i directly would make every button call chooseLvl(6).
			int round = i;
			// The six buttons form two rows of three: i 0 to 2 at y 2 and i 3 to 5 at y -1, each
			// row at x -4, 0 and 4. For example, i 4 gives x 0, y -1.
			Button ("Round" + (i + 1), -4 + 4 * (i % 3), i < 3 ? 2 : -1, () => shopScript.chooseLvl (round));
		}
		for (int k = 2; k <= 6; k++) {
			// index runs 0 to 4 for rounds 2 to 6. It is also the setting's place in
			// roundsSettings, because settings are added in the same order.
			int index = k - 2;
			roundSetting setting = new roundSetting ();
			// Black plane k lands on the same spot as button Round k (k 2 gives x 0, y 2; k 4
			// gives x -4, y -1). It is made later, so while it is live it takes the tap there and
			// calls checkDiaments instead of chooseLvl.
			setting.blackPlanes = Button ("BlackPlane" + k, -4 + 4 * ((k - 1) % 3), k < 4 ? 2 : -1, () => shopScript.checkDiaments (index));
			// The lock is a child of its black plane, at the same position.
			setting.locks = Obj ("Lock" + k, setting.blackPlanes.transform.position.x, setting.blackPlanes.transform.position.y, setting.blackPlanes.transform);
			// All five question objects sit at the root at (0, 0.5). Their Yes and No children
			// share (-2, 0.5) and (2, 0.5) across every question, so only the newest live Yes or
			// No there gets a tap.
			setting.questions = Obj ("Question" + k, 0, 0.5f);
			Button ("Yes" + k, -2, 0.5f, () => shopScript.checkBuyYes (index), setting.questions.transform);
			Button ("No" + k, 2, 0.5f, () => shopScript.checkBuyNo (index), setting.questions.transform);
			shopScript.roundsSettings.Add (setting);
		}
		Button ("Menu", -7, 4, shopScript.toMenu);

		// The Exit texture leads back to MainMenu through a MainMenu script.
		MainMenu exitMenu = Obj ("ExitMenu", 0, 0).AddComponent<MainMenu> ();
		// Only Exit and clickSound are set on this MainMenu; Play and BestScore stay unassigned.
		// This Exit sits at the lower right, at viewport (0.9, 0.1).
		exitMenu.Exit = Texture ("Exit", 0.9f, 0.1f, 0.15f, 0.1f);
		exitMenu.clickSound = Click ();
	}

	//	Plansze, the board pager

	static void PlanszeScene () {
		MainCamera ();
		ZaslonaPytanie zaslona = Obj ("Zaslona", 0, 0).AddComponent<ZaslonaPytanie> ();
		zaslona.gameObject.AddComponent<SpriteRenderer> ();
		// Zaslona's SpriteRenderer is given no sprite. lighting is a faint white at 0.3 alpha, and
		// dark is a black at 0.7 alpha.
		zaslona.lighting = new Color (1, 1, 1, 0.3f);
		zaslona.dark = new Color (0, 0, 0, 0.7f);

		// The arrays have seven slots so that index n is board n, and slot 0 is never filled.
		// Start sprites exist only for boards 1 to 5, and block elements and check objects only
		// for boards 2 to 6. So starts[6], blocks[1] and checks[1] stay null, and none of them is
		// handed out below.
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
				// Each check object's collider is left at its default size, 4 units below its
				// board's centre.
				checks[n].AddComponent<BoxCollider2D> ();
			}
		}
		List<strzalki> arrows = new List<strzalki> ();
		// Board 1 gets only a right arrow, boards 2 to 5 get both, and board 6 gets only a left
		// one: ten arrows in all, at x -7 or 7 on their board.
		arrows.Add (Sprite<strzalki> ("strzalka1", 7, 0, 1.5f, 1.5f, boards[1].transform));
		for (int n = 2; n <= 6; n++) {
			arrows.Add (Sprite<strzalki> ("strzalka" + n + "Lewo", -7, 0, 1.5f, 1.5f, boards[n].transform));
			if (n <= 5) {
				arrows.Add (Sprite<strzalki> ("strzalka" + n + "Prawo", 7, 0, 1.5f, 1.5f, boards[n].transform));
			}
		}

		ok yes = Sprite<ok> ("yes", -3, -2.5f, 2, 1.5f);
		okNo no = Sprite<okNo> ("no", 3, -2.5f, 2, 1.5f);
		// Disabling the renderer and collider hides yes and no and keeps taps from finding them,
		// while both objects stay active.
		foreach (GameObject button in new[] { yes.gameObject, no.gameObject }) {
			button.GetComponent<Renderer> ().enabled = false;
			button.GetComponent<Collider2D> ().enabled = false;
		}
		// Both scripts get the same pair of objects, so either one can reach yes and no.
		yes.yes = no.yes = yes.gameObject;
		yes.no = no.no = no.gameObject;

		GUIText klejnoty = Label ("Klejnoty", 0.9f, 0.95f);
		klejnoty.gameObject.AddComponent<TextScaleKlejnot> ().KlejnotyUI = klejnoty;

		GameObject[] labels = new GameObject[6];
		// All four labels are made before the loop below fills the scripts. Each TextScaleUnlock
		// is given every label, including the labels of later boards.
		for (int k = 2; k <= 5; k++) {
			// Each label is a child of its board, so it goes inactive along with that board.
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
		// All arrows were made first, so each one gets the same full set of boards, start sprites,
		// block elements and the yes and no objects.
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
		// Boards 2 to 6 are turned off only after all the wiring is done. Board 1 is left as the
		// only board showing when the scene starts, and the children of the other boards go
		// inactive with them.
		for (int n = 2; n <= 6; n++) {
			boards[n].SetActive (false);
		}
	}

	//	DemoLevel, a round

	static Rigidbody2D Candy (string name, string tag) {
		// Each kind gets its own tag, a falling body, a default box, a sprite named after it and a
		// Candy script. Player.Prefab is handed the body, and its result fills the Candies array.
		GameObject candy = Obj (name, 0, 0);
		candy.tag = tag;
		Rigidbody2D body = candy.AddComponent<Rigidbody2D> ();
		candy.AddComponent<BoxCollider2D> ();
		candy.AddComponent<SpriteRenderer> ().sprite = Art (name);
		candy.AddComponent<Candy> ();
		return Player.Prefab (body);
	}

	/// <summary>
	/// In the engine used here, a ParticleSystem plays for one second each time its object becomes
	/// live.
	/// </summary>
	static Transform Effect (string name) {
		GameObject effect = Obj (name, 0, 0);
		effect.AddComponent<ParticleSystem> ();
		effect.AddComponent<ParticleDisabler> ();
		return Player.Prefab (effect.transform);
	}

	static Transform Egg (string name) {
		GameObject egg = Obj (name, 0, 0);
		egg.AddComponent<jajoTrigger> ();
		// The egg carries its own Rigidbody2D because the engine only tests pairs where at least
		// one box has a body. Its trigger flag makes those contacts arrive as OnTriggerEnter2D.
		egg.AddComponent<Rigidbody2D> ();
		BoxCollider2D box = egg.AddComponent<BoxCollider2D> ();
		box.size = new Vector2 (0.4f, 0.5f);
		box.isTrigger = true;
		return Player.Prefab (egg.transform);
	}

	static AudioSource Sound (string name, Transform parent) {
		// Each sound is a clipless AudioSource on a child of the given parent. With no clip, the
		// stub's Play reports the object's name, such as jajo or krowa.
		return Obj (name, 0, 0, parent).AddComponent<AudioSource> ();
	}

	static GUIText ScaledLabel (string name, float x, float y) {
		GUIText label = Label (name, x, y);
		label.gameObject.AddComponent<TextScale> ();
		return label;
	}

	static T Stripe<T> (string name, string tag, float y) where T : Component, new () {
		GameObject stripe = Obj (name, 0, y);
		stripe.tag = tag;
		// White at 0.2 alpha, so each stripe is a faint tint over the sky.
		stripe.AddComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0.2f);
		stripe.AddComponent<tloTecza> ();
		return stripe.AddComponent<T> ();
	}

	static void DemoLevelScene () {
		GameObject cam = MainCamera ();
		// The shake component lives on the camera and is handed to the GameManager further down.
		CameraShake cameraShake = cam.AddComponent<CameraShake> ();

		// Background.
		tloKolor niebo = Obj ("niebo", 0, 0).AddComponent<tloKolor> ();
		niebo.gameObject.AddComponent<SpriteRenderer> ();
		niebo.ziemia1 = new Color (0.5f, 0.8f, 1, 1);
		niebo.ziemiaMiasto = new Color (0.6f, 0.7f, 0.8f, 1);
		niebo.ziemiaGory = new Color (0.7f, 0.9f, 1, 1);
		niebo.ziemiaJaskinia = new Color (0.2f, 0.15f, 0.1f, 1);
		niebo.ziemiaFantasy1 = new Color (1, 0.7f, 0.9f, 1);
		niebo.ziemiaFantasy2 = new Color (0.6f, 0.4f, 1, 1);
		tloChmurki chmurki = Obj ("chmurki", 0, 3).AddComponent<tloChmurki> ();
		chmurki.gameObject.AddComponent<SpriteRenderer> ();
		chmurki.ziemia1 = Art ("chmurki");
		chmurki.ziemia1C = Color.white;
		chmurki.ziemiaFantasy1 = new Color (1, 0.8f, 1, 1);
		chmurki.ziemiaFantasy2 = new Color (0.8f, 0.8f, 1, 1);
		// The clouds scroll at 0.5 with a tile size of 4. The bird below uses the same scroller at
		// speed 3 and tile size 24.
		Done_BGScroller clouds = chmurki.gameObject.AddComponent<Done_BGScroller> ();
		clouds.scrollSpeed = 0.5f;
		clouds.tileSizeZ = 4;
		tloKrajobraz krajobraz = Obj ("krajobraz", 0, -2).AddComponent<tloKrajobraz> ();
		krajobraz.gameObject.AddComponent<SpriteRenderer> ();
		krajobraz.ziemiaMiasto = Art ("miasto");
		krajobraz.ziemiaGory = Art ("gory");
		krajobraz.ziemiaJaskinia = Art ("jaskinia");
		krajobraz.ziemiaFantasy1 = Art ("fantasy1");
		krajobraz.ziemiaFantasy2 = Art ("fantasy2");
		Obj ("serceOzdoba", -8, 4).AddComponent<serce> ();
		Obj ("time", 0, 0).AddComponent<time> ();

		// Both sets of rainbow stripes; tloTecza keeps the one that the chosen board shows.
		foreach (string tag in new[] { "Tecza", "Jaskinia" }) {
			Stripe<kolorTeczy> ("tecza", tag, 1.4f);
			for (int i = 2; i <= 5; i++) {
				// Each set has five stripes, stepping down 0.3 from y 1.4: 1.4, 1.1, 0.8, 0.5 and
				// 0.2. That makes ten stripes in all, five tagged Tecza and five tagged Jaskinia.
				Stripe<kolorTeczy> ("tecza" + i, tag, 1.4f - 0.3f * (i - 1));
			}
		}
		sun slonce = Sprite<sun> ("slonce", 6, 2, 1.5f, 1.5f);
		slonce.tag = "Slonce";
		slonce.slonceClick = Art ("slonceClick");
		slonce.gameObject.AddComponent<slonceSound> ();
		slonce.gameObject.AddComponent<tloTecza> ();
		slonce.gameObject.AddComponent<Animator> ();
		// krowa and pibip are sprite-less boxes of default size at the two bottom corners, (-7.5,
		// -3.5) and (7.5, -3.5).
		Obj ("krowa", -7.5f, -3.5f).AddComponent<BoxCollider2D> ().gameObject.AddComponent<krowa> ();
		Obj ("pibip", 7.5f, -3.5f).AddComponent<BoxCollider2D> ().gameObject.AddComponent<pibip> ();

		// The bird crosses the view, leaves it and comes back.
		jajo bird = Sprite<jajo> ("bird", -7, 3.5f, 1, 1);
		bird.gameObject.AddComponent<Animator> ();
		// Each egg kind is built as a prefab, and only its transform is passed on.
		bird.jajoBiale = Egg ("jajo");
		bird.jajoCzarne = Egg ("jajoCzarne");
		Done_BGScroller flight = bird.gameObject.AddComponent<Done_BGScroller> ();
		flight.scrollSpeed = 3;
		flight.tileSizeZ = 24;

		// Made after the sun, cow and horn, so that a tap by name finds those first.
		sounds soundsScript = Obj ("sounds", 0, 0).AddComponent<sounds> ();
		Transform sfx = soundsScript.transform;
		soundsScript.jajo = Sound ("jajo", sfx);
		soundsScript.krowa = Sound ("krowa", sfx);
		soundsScript.horn = Sound ("horn", sfx);
		soundsScript.slonce = Sound ("slonce", sfx);
		soundsScript.throwSFX = Sound ("throwSFX", sfx);
		soundsScript.ExplosionSFX = Sound ("ExplosionSFX", sfx);
		soundsScript.CollectSFX = Sound ("CollectSFX", sfx);
		soundsScript.clickSound = Sound ("clickSound", sfx);
		soundsScript.balon = Sound ("balon", sfx);
		soundsScript.krysztal = Sound ("krysztal", sfx);
		soundsScript.serce = Sound ("serce", sfx);

		// The ground sits at y -5 with a solid 40 by 1 box and no Rigidbody2D, so its top edge is
		// at y -4.5.
		GameObject ground = Obj ("Ground", 0, -5);
		ground.tag = "Ground";
		ground.AddComponent<Ground> ();
		ground.AddComponent<BoxCollider2D> ().size = new Vector2 (40, 1);
		ground.AddComponent<SpriteRenderer> ();
		tloZiemia ziemia = ground.AddComponent<tloZiemia> ();
		ziemia.ziemia1 = Art ("ziemia1");
		ziemia.ziemiaMiasto = Art ("ziemiaMiasto");
		ziemia.ziemiaGory = Art ("ziemiaGory");
		ziemia.ziemiaJaskinia = Art ("ziemiaJaskinia");
		ziemia.ziemiaFantasy1 = Art ("ziemiaFantasy1");
		ziemia.ziemiaFantasy2 = Art ("ziemiaFantasy2");
		GameObject deadZone = Obj ("DeadZone", 0, -8);
		deadZone.AddComponent<DeadZone> ();
		BoxCollider2D deadBox = deadZone.AddComponent<BoxCollider2D> ();
		// The dead zone is a 40 by 2 trigger below the ground, spanning y -9 to -7.
		deadBox.size = new Vector2 (40, 2);
		deadBox.isTrigger = true;

		GameObject managerObject = Obj ("GameManager", 0, 0);
		managerObject.tag = "GameController";
		GameManager manager = managerObject.AddComponent<GameManager> ();
		// Indices 0 to 4 are the five candy colours tagged Candy, 5 is bomb, 6 is bombSmile
		// (untagged), 7 is klejnot and 8 is serce.
		manager.Candies = new Rigidbody2D[] {
			Candy ("candy_blue", "Candy"), Candy ("candy_fiolet", "Candy"), Candy ("candy_green", "Candy"),
			Candy ("candy_orange", "Candy"), Candy ("candy_red", "Candy"), Candy ("bomb", "Bomb"),
			Candy ("bombSmile", "Untagged"), Candy ("klejnot", "Klejnot"), Candy ("serce", "Serce")
		};
		// The three spawn points lie along y -3.5 at x -4, 0 and 4, just above the ground's top
		// edge at -4.5.
		manager.spawnPoints = new Transform[] { Obj ("SpawnPoint1", -4, -3.5f).transform, Obj ("SpawnPoint2", 0, -3.5f).transform, Obj ("SpawnPoint3", 4, -3.5f).transform };
		manager.xForceMin = -50;
		manager.xForceMax = 50;
		manager.yForceMin = 450;
		manager.yForceMax = 500;
		manager.bombFX = Effect ("bombFX");
		manager.candyFX = Effect ("candyFX");
		manager.serceFX = Effect ("serceFX");
		GameObject border = Obj ("Border", 0, 0);
		border.AddComponent<BoxCollider2D> ().size = new Vector2 (0.5f, 10);
		// The border is a 0.5 by 10 box. It and the touch trail are built as scene objects and
		// passed through Player.Prefab, like the candies.
		manager.BorderPrefab = Player.Prefab (border.transform);
		manager.TouchTrail = Player.Prefab (Obj ("TouchTrail", 0, 0).transform);
		manager.cameraShake = cameraShake;

		// UI is made with new rather than AddComponent, so it is a plain object held by the
		// GameManager; only the labels and textures it points to are in the scene.
		UI ui = new UI ();
		ui.ScoreUI = ScaledLabel ("Score", 0.1f, 0.95f);
		ui.LifesUI = ScaledLabel ("Lifes", 0.3f, 0.95f);
		ui.KlejnotyUI = ScaledLabel ("Klejnoty", 0.5f, 0.95f);
		ui.WaitText = ScaledLabel ("Wait", 0.5f, 0.5f);
		ui.NewBestScore = ScaledLabel ("NewBestScore", 0.5f, 0.75f);
		GameObject popup = Obj ("ScorePopup", 0, 0);
		popup.AddComponent<ScorePopup> ();
		// The popup's GUIText goes through Player.Prefab, with its ScorePopup script on the same
		// object.
		ui.ScorePopup = Player.Prefab (popup.AddComponent<GUIText> ());
		// Pause sits at the upper right. Continue, Replay and Exit share y 0.6, with Replay left
		// of centre and Exit right of it.
		ui.Pause = Texture ("Pause", 0.92f, 0.9f, 0.1f, 0.08f);
		ui.Continue = Texture ("Continue", 0.5f, 0.6f, 0.1f, 0.08f);
		ui.Replay = Texture ("Replay", 0.35f, 0.6f, 0.1f, 0.08f);
		ui.Exit = Texture ("Exit", 0.65f, 0.6f, 0.1f, 0.08f);
		manager.uI = ui;
	}
}

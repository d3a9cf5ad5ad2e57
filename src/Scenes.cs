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
}

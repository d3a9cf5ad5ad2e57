/*
 * Runs one round of a tap game. FixedUpdate counts GameDelay down, then every spawnDelay seconds
 * activates a random pooled object at a random spawn point and throws it. Update raycasts under
 * the held pointer and scores, damages, heals or counts the hit object by its tag and name.
 * UILogic runs on every Update and from PauseGame; it refreshes the texts and handles pause, game
 * over, the best score and scene changes. Awake creates all candies, popups and effects once, and
 * the game reuses them by switching them on and off; the Draw methods step through their pools.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Guarantees the AudioSource that PlaySound fetches.
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class GameManager : MonoBehaviour {

	/// <summary>
	/// Static handle set in Awake; each GameManager that wakes overwrites it.
	/// </summary>
	public static GameManager instance;
	public Transform bombFX, candyFX, serceFX;
	public Transform[] spawnPoints;
	public Rigidbody2D[] Candies;
	public float GameDelay = 3f;
	public float spawnDelay = 0.5f;
	public int preloadCandies = 20;
	/// <summary>
	/// Force ranges for Random.Range in FixedUpdate; with both y defaults at 350, every throw gets
	/// exactly 350 upward force unless the Inspector sets other values.
	/// </summary>
	public float xForceMin,xForceMax, yForceMin = 350f,yForceMax = 350f;
	public int Lifes = 3;
	public Transform BorderPrefab;
	public UI uI;
	public CameraShake cameraShake;
	public Transform TouchTrail;

	/// <summary>
	/// Score is clamped to zero in UILogic; LpKlejnoty is loaded from and saved to the PlayerPrefs
	/// key LiczbaKlejnotow.
	/// </summary>
	int Score,LpKlejnoty;

	/// <summary>
	/// Time.time at which the next spawn attempt is allowed.
	/// </summary>
	float rate;
	string popUpText;

	Vector2 touchPos;

	List<Rigidbody2D> preLoadedCandies = new List<Rigidbody2D>();

	Transform[] Borders = new Transform[2];
	GUIText[] preLoadedPopUps;
	Transform[] preLoadedBombFX,preLoadedCandyFX, preLoadedSerceFX;

	Vector3 followPos;
	/// <summary>
	/// The cur fields hold the next slot in each pool; defaultLifes keeps the starting Lifes for
	/// Replay.
	/// </summary>
	int curPopUp,curBombFX,curCandyFX,curSerceFX,randomSpawnPoint,randomCandie,defaultLifes;
	float defaultGameDelay;
	RaycastHit2D hit;
	Camera cam;
	bool GameOver,isPlaying,isPaused;

	/// <summary>
	/// Tap counts per candy colour, which SprawdzTecze compares with doZdobycia; the bools mark
	/// colours already rewarded.
	/// </summary>
	public int niebieski,zielony,czerwony,pomaranczowy,fioletowy;
	public bool blue,green,red,orange,magenta;
	public int doZdobycia;
	int serceJest;

	void Awake () {
		instance = this;
		// The pools, including Borders, must exist before Start positions the borders, so they are
		// built here.
		InstantiatePrefabs ();
	}
	
	void Start () {
		if(!PlayerPrefs.HasKey("LiczbaKlejnotow")){
			LpKlejnoty = 0;
		}
		else{
			LpKlejnoty = PlayerPrefs.GetInt("LiczbaKlejnotow");
		}

		blue = false;
		green = false;
		red = false;
		orange = false;
		magenta = false;
		doZdobycia = 10;
		niebieski = 0;
		// Keeps the starting values so that Replay can restore them.
		defaultLifes = Lifes;
		defaultGameDelay = GameDelay;
		cam = Camera.main;
		// The prefab reference is replaced by its single scene instance, which Update moves to the
		// pointer.
		TouchTrail = Instantiate(TouchTrail,Vector3.zero,Quaternion.identity) as Transform;

		// Puts the two borders at the right and left screen edges, at height 2.6, using the x of
		// the camera's bottom viewport corners.
		Borders [0].position = new Vector2 ((cam.ViewportToWorldPoint (new Vector2 (1, 0))).x, 2.6f);
		Borders [1].position = new Vector2 ((cam.ViewportToWorldPoint (new Vector2 (0, 0))).x, 2.6f);
	}

	void Update() {

		UILogic ();
		
		if (!isPaused) {
			if (isPlaying && !GameOver) {
				
				if (Input.GetMouseButton (0)) {
					followPos = cam.ScreenToWorldPoint (Input.mousePosition);
					
					
					// Flattens the point onto z = 0 so the trail sits on the 2D plane.
					followPos.z = 0;
					
					
					TouchTrail.position = followPos;
					
					// A zero-direction ray returns the collider under the pointer, if there is
					// one; it is tested on every frame the button is held, so dragging across
					// objects collects them.
					hit = Physics2D.Raycast (cam.ScreenToWorldPoint (Input.mousePosition), Vector2.zero);
					
					if (hit.collider != null) {
						
						// The checks below are separate ifs, so one hit can match several of them:
						// a blue candy tagged Candy scores 10 and also raises niebieski.
						// Deactivating the object keeps a held pointer from hitting it again next
						// frame.
						if (hit.collider.CompareTag ("Candy")) {
							DrawScore (hit.point, 10, Color.green);
							UpdateScore (10);
							sounds.instance.CollectSFX.Play();
							DrawCandyFX (hit.point);
							hit.collider.gameObject.SetActive (false);
						}
						if (hit.collider.name=="candy_blue(Clone)") {
							niebieski++;
							SprawdzTecze();
						}
						if (hit.collider.name=="candy_fiolet(Clone)") {
							fioletowy++;
							SprawdzTecze();
						}
						if (hit.collider.name=="candy_green(Clone)") {
							zielony++;
							SprawdzTecze();
						}
						if (hit.collider.name=="candy_orange(Clone)") {
							pomaranczowy++;
							SprawdzTecze();
						}
						if (hit.collider.name=="candy_red(Clone)") {
							czerwony++;
							SprawdzTecze();
						}
						if (hit.collider.name=="bombSmile(Clone)") {
							UpdateScore (100);
							sounds.instance.balon.Play ();
						}
						// A bomb costs one life and 25 points; the score may go negative here
						// until UILogic clamps it on the next frame, and Lifes below 1 makes
						// UILogic set GameOver.
						if (hit.collider.CompareTag ("Bomb")) {
							cameraShake.Shake ();
							Lifes--;
							jajo.instance.balonBum ();
							sounds.instance.ExplosionSFX.Play ();
							DrawBombFX (hit.point);
							UpdateScore (-25);
							hit.collider.gameObject.SetActive (false);
						}
						if (hit.collider.CompareTag ("Klejnot")) {
							UpdateKlejnot(1);
							sounds.instance.krysztal.Play();
							DrawCandyFX(hit.point);
							hit.collider.gameObject.SetActive (false);
						}
						if (hit.collider.CompareTag ("Serce")) {
							// Each heart adds one life; nothing in this file caps Lifes.
							Lifes+=1;
							sounds.instance.serce.Play();
							DrawSerceFX(hit.point);
							hit.collider.gameObject.SetActive (false);
						}
					}
				}
			}
		}
	}

	void FixedUpdate() {

		// Counts down while GameDelay is at least 1; inside FixedUpdate deltaTime is the fixed
		// step, so the default 3 drops below 1 after about 2 seconds, and play starts then.
		if (GameDelay >= 1) {
			isPlaying = false;
			uI.WaitText.enabled = true;
			GameDelay -= 1*Time.deltaTime;				
		}
		else {
			uI.WaitText.enabled = false;
			isPlaying = true;
		}

		if (isPlaying && !GameOver) {
			
			if (Time.time > rate) {
				// With spawnDelay 0.5, at most one spawn attempt runs per half second of game
				// time.
				rate = Time.time + spawnDelay;
				
				// Integer Range excludes the upper bound, so every spawn point and every pooled
				// entry can be picked.
				randomSpawnPoint = Random.Range (0, spawnPoints.Length);
				randomCandie = Random.Range (0, preLoadedCandies.Count);
				if (preLoadedCandies [randomCandie].name == "serce(Clone)" && !preLoadedCandies[randomCandie].gameObject.activeSelf) {
					// In 5 of 6 cases the pooled heart's collider and renderer are switched off and it
					// stays in the pool, so only about one heart pick in six spawns a heart that can
					// be seen and tapped.
					serceJest = Random.Range (0, 6);

					if (serceJest != 0) {
						preLoadedCandies [randomCandie].GetComponent<Collider2D> ().enabled = false;
						preLoadedCandies [randomCandie].GetComponent<Renderer> ().enabled = false;
					}
					else {
						preLoadedCandies [randomCandie].GetComponent<Collider2D> ().enabled = true;
						preLoadedCandies [randomCandie].GetComponent<Renderer> ().enabled = true;
					}
				}
				// If the picked object is already active, or is a heart switched off, nothing spawns
				// this tick.
				if (!preLoadedCandies[randomCandie].gameObject.activeSelf && preLoadedCandies [randomCandie].GetComponent<Collider2D> ().enabled) {
					preLoadedCandies [randomCandie].transform.position = spawnPoints [randomSpawnPoint].position;
					preLoadedCandies [randomCandie].gameObject.SetActive (true);
					// AddForce in the default Force mode acts for this one physics step, so the
					// resulting speed grows with the fixed timestep and shrinks with the body's
					// mass; the -400 spin is set directly.
					preLoadedCandies [randomCandie].AddForce (new Vector2 (UnityEngine.Random.Range (xForceMin, xForceMax), 
					                                                       UnityEngine.Random.Range (yForceMin, yForceMax)));
					preLoadedCandies [randomCandie].angularVelocity = -400;
				}
				else {
					
					randomCandie++;
					
				}
			}
		}

	}

	/// <summary>
	/// Sets the pause flag and runs UILogic at once, so the time scale and buttons change in this
	/// same frame.
	/// </summary>
	public void PauseGame(){
		sounds.instance.clickSound.Play ();
		isPaused = true;
		UILogic();
	}

	/// <summary>
	/// Called on every Update, even while paused or after game over, so every UI button press is
	/// polled here.
	/// </summary>
	public void UILogic () {
		
		//	UpdateUI
		
		if (Score < 0) {
			// Negative totals from bomb and ground penalties are clamped before they are shown and
			// before the best-score check.
			Score = 0;
		}

		uI.KlejnotyUI.text = " " + LpKlejnoty;
		uI.LifesUI.text = " " + Lifes;

		uI.ScoreUI.text = "Score: " + Score;
		uI.WaitText.text = GameDelay.ToString ("F0");
		
		//	Pause
		if (uI.Pause.GetComponent<GUITexture> ().HitTest (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
			sounds.instance.clickSound.Play ();
			isPaused = true;
		}
		
		if (isPaused) {
			
			// Nearly freezes physics, spawn timing and the countdown, while Update keeps polling
			// the buttons.
			Time.timeScale = 0.0001f;
			
			uI.Continue.enabled = true;
			uI.Pause.enabled = false;
			
			if (uI.Continue.GetComponent<GUITexture> ().HitTest (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				sounds.instance.clickSound.Play ();
				isPaused = false;
			}
			else if (uI.Exit.GetComponent<GUITexture> ().HitTest (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				sounds.instance.clickSound.Play ();
				SceneManager.LoadScene ("LoadingShop");
			}
			
		} else {
			
			// Leaving pause restores normal speed; the Pause button shows only once the countdown
			// is over.
			Time.timeScale = 1;
			
			uI.Continue.enabled = false;
			
			if (isPlaying) {
				uI.Pause.enabled = true;
			} else {
				uI.Pause.enabled = false;
			}
			
		}
		
		//	Check if GameOver
		
		if (Lifes < 1) {
			// Recomputed from Lifes on every call, so it is true whenever Lifes is 0 or below.
			GameOver = true;
		}
		else {
			GameOver = false;
		}
		
		if (GameOver) {
			
			for (int i = 0; i < preLoadedCandies.Count; i++) {
				
				// Runs on every game-over frame, keeping all pooled candies off the field.
				preLoadedCandies[i].gameObject.SetActive(false);
				
			}
			
			// A record is saved when no score is stored and Score is positive, or when Score beats
			// the stored value; for example, stored 120 and Score 150 saves 150 and shows "New
			// record: 150!", while Score 120 saves nothing.
			if (!PlayerPrefs.HasKey ("Score") && Score > 0) {
				uI.NewBestScore.enabled = true;
				uI.NewBestScore.text = "New record: " + Score.ToString ("F0") + "!";
				PlayerPrefs.SetInt ("Score", Score);		
			} 
			else if (PlayerPrefs.HasKey ("Score") && PlayerPrefs.GetInt ("Score") < Score) {
				uI.NewBestScore.enabled = true;
				uI.NewBestScore.text = "New record: " + Score.ToString ("F0") + "!";
				PlayerPrefs.SetInt ("Score", Score);
			}
			
			uI.Replay.enabled = true;
			uI.Pause.enabled = false;
			
			// Replay resets lives, countdown and score and reloads DemoLevel; Exit goes to
			// LoadingShop.
			if (uI.Replay.GetComponent<GUITexture> ().HitTest (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				isPlaying = false;
				sounds.instance.clickSound.Play ();
				Lifes = defaultLifes;
				GameDelay = defaultGameDelay;
				Score = 0;
				SceneManager.LoadScene ("DemoLevel");
			}
			else if (uI.Exit.GetComponent<GUITexture> ().HitTest (Input.mousePosition) && Input.GetMouseButtonDown (0)) {
				sounds.instance.clickSound.Play ();
				SceneManager.LoadScene ("LoadingShop");
			}
			
		} else {
			
			uI.Replay.enabled = false;
			uI.NewBestScore.enabled = false;
			
		}

		if (GameOver || isPaused) {

			// Exit is shown in both states where it is hit-tested, pause and game over.
			uI.Exit.enabled = true;

		} else {

			uI.Exit.enabled = false;

		}
	}

	//	Update Functions

	public void UpdateScore (int score) {

		// Negative values subtract; the total is clamped to 0 only when UILogic next runs.
		Score += score;

	}

	public void UpdateKlejnot(int klejnot){
		LpKlejnoty += klejnot;
		// Each gem change is written right away, so the count carries over between scenes.
		PlayerPrefs.SetInt ("LiczbaKlejnotow", LpKlejnoty);
	}

	//	Instantiate Objects

	public void InstantiatePrefabs () {

		//	PopUp Prefabs

		preLoadedPopUps = new GUIText[15];
		
		for (int i = 0; i < preLoadedPopUps.Length; i++) {
			
			// Uses uI.ScorePopup as the template, so the UI fields must already be set when Awake
			// runs.
			preLoadedPopUps[i] = Instantiate(uI.ScorePopup,Vector2.zero,Quaternion.identity) as GUIText;
			preLoadedPopUps[i].transform.parent = transform;
			preLoadedPopUps[i].gameObject.SetActive(false);
			
		}

		//	BombFX Prefabs

		preLoadedBombFX = new Transform[5];

		for (int i = 0; i < preLoadedBombFX.Length; i++) {
			
			preLoadedBombFX[i] = Instantiate(bombFX,Vector3.zero,Quaternion.identity) as Transform;
			preLoadedBombFX[i].transform.parent = transform;
			preLoadedBombFX[i].gameObject.SetActive(false);
			
		}

		preLoadedCandyFX = new Transform[10];
		
		for (int i = 0; i < preLoadedCandyFX.Length; i++) {
			
			preLoadedCandyFX[i] = Instantiate(candyFX,Vector3.zero,Quaternion.identity) as Transform;
			preLoadedCandyFX[i].transform.parent = transform;
			preLoadedCandyFX[i].gameObject.SetActive(false);
			
		}

		preLoadedSerceFX = new Transform[10];
		
		for (int i = 0; i < preLoadedSerceFX.Length; i++) {
			
			preLoadedSerceFX[i] = Instantiate(serceFX,Vector3.zero,Quaternion.identity) as Transform;
			preLoadedSerceFX[i].transform.parent = transform;
			preLoadedSerceFX[i].gameObject.SetActive(false);
			
		}

		//	Candy Prefabs

		foreach (Rigidbody2D candy in Candies) {
			
			// Each prefab in Candies gets preloadCandies copies, so each prefab is equally likely
			// to be picked in FixedUpdate; for example, 6 prefabs with the default 20 give 120
			// entries.
			for (int i = 0; i < preloadCandies; i++) {
				
				Rigidbody2D instance = Instantiate(candy,Vector3.zero,Quaternion.identity) as Rigidbody2D;				
				instance.transform.parent = transform;
				preLoadedCandies.Add(instance);
				// Deactivated after being added, so the spawner treats it as free.
				instance.gameObject.SetActive(false);
				
			}
			
		}

		//	Border Prefabs

		for (int i = 0; i < Borders.Length; i++) {
			
			// Borders stay active and unparented; Start places them.
			Borders[i] = Instantiate(BorderPrefab,Vector2.zero,Quaternion.identity) as Transform;
			
		}
	}
	
	//	Function to show PopUpFX
	
	public void DrawBombFX (Vector3 position) {
		
		//	Reset PopUp if it reaches last element in preLoadedBombFX	
		
		if (curBombFX >= preLoadedBombFX.Length) {
			curBombFX = 0;
		}
		
		//	Checks if prefab is active, returns to inactive (can be bypassed if needed)
		//	Sets it to active, sets its position, color & content - increments
		
		if (!preLoadedBombFX[curBombFX].gameObject.activeSelf) {
			// If the current slot is still active, the call does nothing and the index stays put,
			// so later calls wait on that same slot until something deactivates it.
			preLoadedBombFX[curBombFX].gameObject.SetActive(true);
			preLoadedBombFX[curBombFX].position = position;
			curBombFX++;		
		}
	}

	//	Function to show PopUpFX
	
	public void DrawCandyFX (Vector3 position) {
		
		//	Reset PopUp if it reaches last element in preLoadedCandyFX	
		
		if (curCandyFX >= preLoadedCandyFX.Length) {
			curCandyFX = 0;
		}
		
		//	Checks if prefab is active, returns to inactive (can be bypassed if needed)
		//	Sets it to active, sets its position, color & content - increments
		
		if (!preLoadedCandyFX[curCandyFX].gameObject.activeSelf) {
			// Same rule as DrawBombFX: a busy slot drops this effect.
			preLoadedCandyFX[curCandyFX].gameObject.SetActive(true);
			preLoadedCandyFX[curCandyFX].position = position;
			curCandyFX++;		
		}
	}

	//	Function to show PopUpFX
	
	public void DrawSerceFX (Vector3 position) {
		
		//	Reset PopUp if it reaches last element in preLoadedSerceFX	
		
		if (curSerceFX >= preLoadedSerceFX.Length) {
			curSerceFX = 0;
		}
		
		//	Checks if prefab is active, returns to inactive (can be bypassed if needed)
		//	Sets it to active, sets its position, color & content - increments
		
		if (!preLoadedSerceFX[curSerceFX].gameObject.activeSelf) {
			// Same rule again: a busy slot drops this effect.
			preLoadedSerceFX[curSerceFX].gameObject.SetActive(true);
			preLoadedSerceFX[curSerceFX].position = position;
			curSerceFX++;		
		}
	}
	
	//	Function to show PopUp
	
	public void DrawScore (Vector2 pos, int scoreValue, Color col) {
		
		//	Reset PopUp if it reaches last element in preLoadedPopUps	
		
		if (curPopUp >= preLoadedPopUps.Length) {
			curPopUp = 0;
		}
		
		//	Checks if prefab is active, returns to inactive (can be bypassed if needed)
		//	Sets it to active, sets its position, color & content - increments
		
		if (!preLoadedPopUps[curPopUp].gameObject.activeSelf) {
			preLoadedPopUps[curPopUp].gameObject.SetActive(true);
			// GUIText is placed in viewport space, so the world hit point is converted; a point at
			// the screen centre gives x and y of 0.5.
			preLoadedPopUps[curPopUp].transform.position = cam.WorldToViewportPoint(pos);
			preLoadedPopUps[curPopUp].color = col;
			
			// Only positive values get a sign: 10 shows +10, -25 shows -25 and 0 shows 0.
			if (scoreValue > 0) {
				popUpText = "+" + scoreValue.ToString();
			} else {
				popUpText = scoreValue.ToString();
			}
			
			preLoadedPopUps[curPopUp].text = popUpText;
			curPopUp++;		
		}
	}

	/// <summary>
	/// Compares each colour count with the shared doZdobycia threshold. A colour whose count equals
	/// it exactly, and is not yet done, calls its method on every kolorTeczy, is marked done and
	/// raises the threshold by 20. For example, blue reaching 10 raises the threshold to 30, and
	/// later checks in the same call already use 30.
	/// </summary>
	public void SprawdzTecze(){
		
		if (niebieski == doZdobycia && blue==false) {
			doZdobycia=doZdobycia+20;
			
			// FindObjectsOfType returns only active objects in the loaded scenes, so every active
			// kolorTeczy receives the call.
			kolorTeczy[] allTeczy = GameObject.FindObjectsOfType(typeof(kolorTeczy)) as kolorTeczy[];
			foreach(kolorTeczy a in allTeczy){
				a.kolorNiebieski();
			}
			
			blue=true;
		}
		if (pomaranczowy == doZdobycia && orange==false){
			doZdobycia=doZdobycia+20;
			
			kolorTeczy[] allTeczy = GameObject.FindObjectsOfType(typeof(kolorTeczy)) as kolorTeczy[];
			foreach(kolorTeczy a in allTeczy){
				a.kolorPomaranczowy();
			}
			
			orange=true;
		}
		if (czerwony == doZdobycia && red==false){
			doZdobycia=doZdobycia+20;
			
			kolorTeczy[] allTeczy = GameObject.FindObjectsOfType(typeof(kolorTeczy)) as kolorTeczy[];
			foreach(kolorTeczy a in allTeczy){
				a.kolorCzerwony();
			}
			
			red=true;
		}
		if (zielony == doZdobycia && green==false){
			doZdobycia=doZdobycia+20;
			
			kolorTeczy[] allTeczy = GameObject.FindObjectsOfType(typeof(kolorTeczy)) as kolorTeczy[];
			foreach(kolorTeczy a in allTeczy){
				a.kolorZielony();
			}
			
			green=true;
		}
		if (fioletowy == doZdobycia && magenta==false){
			doZdobycia=doZdobycia+20;
			
			kolorTeczy[] allTeczy = GameObject.FindObjectsOfType(typeof(kolorTeczy)) as kolorTeczy[];
			foreach(kolorTeczy a in allTeczy){
				a.kolorFioletowy();
			}
			
			magenta=true;
		}
		
		
	}

	private void PlaySound (AudioClip ac) {
		
		//	Plays AudioClip, if it exists
		
		if (ac) {
			// Swaps the clip on the single AudioSource, so a new sound cuts off one that is still
			// playing.
			GetComponent<AudioSource>().clip = ac;
			GetComponent<AudioSource>().Play();
		}
	}

	public void SoundEgg () {
		sounds.instance.CollectSFX.Play();
	}

}

/// <summary>
/// Serializable so that these GUI references can be assigned in the Inspector through
/// GameManager.uI.
/// </summary>
[System.Serializable]
public class UI {

	public GUIText ScoreUI, LifesUI, ScorePopup, NewBestScore,WaitText,KlejnotyUI;
	public GUITexture Continue,Replay,Exit,Pause;

}

/*
 * Drives the MainMenu and Shop scenes by touch. On the first frame of a touch it hit-tests the
 * GUITexture buttons, plays a click and loads the matching scene. Escape held in any scene loads
 * Exit. In MainMenu it also shows the stored best score.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[RequireComponent (typeof (AudioSource))]
public class MainMenu : MonoBehaviour {
 public int levelNo;
 public GUITexture Play,Exit;
 public GUIText BestScore;
 public AudioClip clickSound;
 public int LoadIndex;
 bool touch;
 Vector3 touchPos; 
 
 void Start () {
  if (SceneManager.GetActiveScene().name == "MainMenu") {
   // A missing key or a stored score of zero shows the placeholder instead.
   if (PlayerPrefs.HasKey ("Score") && PlayerPrefs.GetInt ("Score") > 0) {
    BestScore.enabled = true;
    BestScore.text = PlayerPrefs.GetInt ("Score").ToString ("F0");
   } else {
    BestScore.text = "- -";
   }
  }
 }
 
 void Update () {
 	if (Input.GetKey(KeyCode.Escape)){
 		SceneManager.LoadScene("Exit");
 	}
  if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began) {
    if (SceneManager.GetActiveScene().name == "MainMenu") {
      // Play is tested before Exit, so if both contain the touch point, only Play acts.
      if (Play.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) {
       PlaySound(clickSound);
       SceneManager.LoadScene("Shop");
      } else if (Exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) {
       PlaySound(clickSound);
       SceneManager.LoadScene("Exit");
      }
     }
    if (SceneManager.GetActiveScene().name == "Shop") {
      if (Exit.GetComponent<GUITexture>().HitTest(Input.GetTouch(0).position)) {
       PlaySound(clickSound);
       SceneManager.LoadScene("MainMenu");
      }
     }
   }
 }
 
	private void PlaySound (AudioClip ac) {
		
		//	Plays AudioClip, if it exists
		
		if (ac) {
			GetComponent<AudioSource>().clip = ac;
			GetComponent<AudioSource>().Play();
		}
	}
}

/*
 * Drives a loading bar, then switches scene. Start increments a launch counter in PlayerPrefs and
 * starts the waiting coroutine. The coroutine adds 0.2 to the bar every half second and restarts
 * itself until the bar is full.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loading : MonoBehaviour {
	public Image progress;
	private int nrOfLoading;

	void Start () {
		// Resets the time scale so WaitForSeconds advances even if the previous scene paused time.
		Time.timeScale = 1;
		if (!PlayerPrefs.HasKey("adsLoading")){
			nrOfLoading = 0;
		}
		else{ 
			nrOfLoading = PlayerPrefs.GetInt("adsLoading");
		} 
		nrOfLoading = nrOfLoading + 1;
		PlayerPrefs.SetInt("adsLoading", nrOfLoading);

		StartCoroutine ("waiting");
	}

	public IEnumerator waiting() {
		yield return new WaitForSeconds(0.5f);
		progress.fillAmount = progress.fillAmount + 0.2f;
		if (progress.fillAmount == 0.2f && nrOfLoading != 1 && nrOfLoading != 3) {

			if ((nrOfLoading % 5) == 0) {
			} 
			
		}

		// A full bar loads DemoLevel from the Loading scene or Shop from LoadingShop; in any other
		// scene nothing loads and the coroutine simply ends.
		if (progress.fillAmount >= 1) {
						if (SceneManager.GetActiveScene().name == "Loading") {
								SceneManager.LoadScene ("DemoLevel");
						} else if (SceneManager.GetActiveScene ().name == "LoadingShop") {
								SceneManager.LoadScene ("Shop");
						}
				} else {
					StartCoroutine ("waiting");
				}
	}

	// Update is called once per frame
	void Update () {		
	}
}

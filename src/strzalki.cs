/*
 * Arrow buttons that page between six boards. A click darkens the overlay and hides the yes/no
 * buttons. It then uses its own collider's name to hide the current board and show the neighbor.
 * For boards 2 to 5 it rereads the unlock flag from PlayerPrefs, with the same keys as
 * TextScaleUnlock. Unlocked boards get their start object with the overlay hidden; locked ones get
 * their block elements under the dark overlay.
 */
using UnityEngine;

public class strzalki : MonoBehaviour {
	public GameObject plansza1;
	public GameObject plansza2;
	public GameObject plansza3;
	public GameObject plansza4; 
	public GameObject plansza5;
	public GameObject plansza6;

	/// <summary>
	/// Overwritten from PlayerPrefs on each click that lands on their board, so inspector values do
	/// not carry over.
	/// </summary>
	public int Unlock2;
	public int Unlock3;
	public int Unlock4;
	public int Unlock5;

	/// <summary>
	/// Hidden on every arrow click, so an unlock question opened by TextScaleUnlock does not stay
	/// on screen after the board changes.
	/// </summary>
	public GameObject yes;
	public GameObject no;

	public GameObject StartPlansza2;
	public GameObject StartPlansza3;
	public GameObject StartPlansza4;
	public GameObject StartPlansza5;

	public GameObject BlockElements2;
	public GameObject BlockElements3;
	public GameObject BlockElements4;
	public GameObject BlockElements5;
	public GameObject BlockElements6;

	void Start () {
	
	}

	void Update () {
	
	}

	void OnMouseDown(){
		// The overlay starts dark for every arrow; the branches below hide it again when the
		// target board is unlocked or has no lock.
		ZaslonaPytanie.instance.DarkOK();
		yes.GetComponent<Renderer>().enabled = false;
		yes.GetComponent<Collider2D>().enabled = false;
		no.GetComponent<Renderer>().enabled = false;
		no.GetComponent<Collider2D>().enabled = false;
		// The branches are separate ifs rather than else-ifs, but a collider name matches at most
		// one of them.
		if (GetComponent<Collider2D>().name == "strzalka1") {
			plansza1.SetActive (false);	
			plansza2.SetActive (true);
			// GetInt returns 0 for a missing key, so a board never unlocked counts as locked. A
			// flag other than 0 or 1 leaves the start and block objects unchanged, with the
			// overlay dark.
			Unlock2 = PlayerPrefs.GetInt ("Unlock2f");
			if (Unlock2==0) {
				StartPlansza2.SetActive(false);
				BlockElements2.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock2==1) {
				StartPlansza2.SetActive(true);
				BlockElements2.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		if (GetComponent<Collider2D>().name == "strzalka2Prawo") {
			plansza2.SetActive (false);	
			plansza3.SetActive (true);
			Unlock3 = PlayerPrefs.GetInt ("Unlock3");			
			if (Unlock3==0) {
				StartPlansza3.SetActive(false);
				BlockElements3.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock3==1) {
				StartPlansza3.SetActive(true);
				BlockElements3.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		// Board 1 has no lock, so going back to it only hides the overlay.
		if (GetComponent<Collider2D>().name == "strzalka2Lewo") {
			plansza2.SetActive (false);	
			plansza1.SetActive (true);
			ZaslonaPytanie.instance.disable();
		}
		if (GetComponent<Collider2D>().name == "strzalka3Prawo") {			
			plansza3.SetActive (false);
			plansza4.SetActive (true);
			Unlock4 = PlayerPrefs.GetInt ("Unlock4");			
			if (Unlock4==0) {
				StartPlansza4.SetActive(false);
				BlockElements4.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock4==1) {
				StartPlansza4.SetActive(true);
				BlockElements4.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		if (GetComponent<Collider2D>().name == "strzalka3Lewo") {
			plansza3.SetActive (false);	
			plansza2.SetActive (true);
			Unlock2 = PlayerPrefs.GetInt ("Unlock2f");			
			if (Unlock2==0) {
				StartPlansza2.SetActive(false);
				BlockElements2.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock2==1) {
				StartPlansza2.SetActive(true);
				BlockElements2.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		// No flag is read for board 6; its block elements are hidden on every arrival.
		if (GetComponent<Collider2D>().name == "strzalka5Prawo") {
			plansza5.SetActive (false);
			plansza6.SetActive (true);
			ZaslonaPytanie.instance.disable();
			BlockElements6.SetActive(false);
		}
		if (GetComponent<Collider2D>().name == "strzalka4Prawo") {
			plansza4.SetActive (false);	
			plansza5.SetActive (true);
			Unlock5 = PlayerPrefs.GetInt ("Unlock5");			
			if (Unlock5==0) {
				StartPlansza5.SetActive(false);
				BlockElements5.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock5==1) {
				StartPlansza5.SetActive(true);
				BlockElements5.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		if (GetComponent<Collider2D>().name == "strzalka4Lewo") {			
			plansza4.SetActive (false);
			plansza3.SetActive (true);
			Unlock3 = PlayerPrefs.GetInt ("Unlock3");			
			if (Unlock3==0) {
				StartPlansza3.SetActive(false);
				BlockElements3.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock3==1) {
				StartPlansza3.SetActive(true);
				BlockElements3.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		if (GetComponent<Collider2D>().name == "strzalka5Lewo") {			
			plansza5.SetActive (false);
			plansza4.SetActive (true);
			Unlock4 = PlayerPrefs.GetInt ("Unlock4");			
			if (Unlock4==0) {
				StartPlansza4.SetActive(false);
				BlockElements4.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock4==1) {
				StartPlansza4.SetActive(true);
				BlockElements4.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
		if (GetComponent<Collider2D>().name == "strzalka6Lewo") {
			plansza6.SetActive (false);
			plansza5.SetActive (true);
			Unlock5 = PlayerPrefs.GetInt ("Unlock5");			
			if (Unlock5==0) {
				StartPlansza5.SetActive(false);
				BlockElements5.SetActive(true);
				ZaslonaPytanie.instance.DarkOK();
			}
			if (Unlock5==1) {
				StartPlansza5.SetActive(true);
				BlockElements5.SetActive(false);
				ZaslonaPytanie.instance.disable();
			}
		}
	}
}

/*
 * Handles a click on a level-select object. The object's name, startPlansza1 to startPlansza5,
 * picks an index from 0 to 4 that is written into the static numerZiemia of five classes before
 * the Loading scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class WyborPlanszy : MonoBehaviour {

	// Use this for initialization
	void Start () {

        // Start sets only tloZiemia, to 3; the other four keep their values until a click.
        tloZiemia.numerZiemia = 3;

	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnMouseDown () {

        // A component's name is its GameObject's name, so this tests the clicked object's name.
        if (GetComponent<Collider2D>().name == "startPlansza1")
        {
            //przekazywanie parametru
            tloZiemia.numerZiemia = 0;
            tloTecza.numerZiemia = 0;
            tloChmurki.numerZiemia = 0;
            tloKrajobraz.numerZiemia = 0;
            tloKolor.numerZiemia = 0;

        }
        if (GetComponent<Collider2D>().name == "startPlansza2")
        {
            tloZiemia.numerZiemia = 1;
            tloTecza.numerZiemia = 1;
            tloChmurki.numerZiemia = 1;
            tloKrajobraz.numerZiemia = 1;
            tloKolor.numerZiemia = 1;
        }
        if (GetComponent<Collider2D>().name == "startPlansza3")
        {
            tloZiemia.numerZiemia = 2;
            tloTecza.numerZiemia = 2;
            tloChmurki.numerZiemia = 2;
            tloKrajobraz.numerZiemia = 2;
            tloKolor.numerZiemia = 2;
        }
        if (GetComponent<Collider2D>().name == "startPlansza4")
        {
            tloZiemia.numerZiemia = 3;
            tloTecza.numerZiemia = 3;
            tloChmurki.numerZiemia = 3;
            tloKrajobraz.numerZiemia = 3;
            tloKolor.numerZiemia = 3;
        }
        if (GetComponent<Collider2D>().name == "startPlansza5")
        {
            tloZiemia.numerZiemia = 4;
            tloTecza.numerZiemia = 4;
            tloChmurki.numerZiemia = 4;
            tloKrajobraz.numerZiemia = 4;
            tloKolor.numerZiemia = 4;
        }

        // Runs on every click, even when the name matches none of the five and no index was
        // changed.
        SceneManager.LoadScene("Loading");

    }
}

/*
 * Handles the confirm button of an unlock prompt. A click hides both prompt buttons. If
 * numerPlanszy is 2 to 5, it also writes that board's unlock flag to PlayerPrefs and tells
 * TextScaleUnlock.instance which board was unlocked.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ok : MonoBehaviour {
    public static ok instance;
    public int Unlock2;
    public int Unlock3;
    public int Unlock4;
    public int Unlock5;


    public GameObject yes;
    public GameObject no;

    public int numerPlanszy;

    void Start () {
        instance = this;
        // With this value of 0, no branch in Odblokowac matches, so a click only hides the buttons
        // until numerPlanszy is set to 2–5.
        numerPlanszy = 0;
	}


    void Update () {

	}

    void OnMouseDown()
    {
        Odblokowac();
    }
   public void Odblokowac()
    {

        yes.GetComponent<Renderer>().enabled = false;
        yes.GetComponent<Collider2D>().enabled = false;
        no.GetComponent<Renderer>().enabled = false;
        no.GetComponent<Collider2D>().enabled = false;

        // The keys written below match the ones shop.Start tests with HasKey, so saving any value
        // marks that round as bought there.
        if (numerPlanszy == 2)
        {

            Unlock2 = 1;
            PlayerPrefs.SetInt("Unlock2f", Unlock2);
            TextScaleUnlock.instance.Odblokowane2(100);

        }

        if (numerPlanszy == 3)
        {
            Unlock3 = 1;
            PlayerPrefs.SetInt("Unlock3", Unlock3);
            TextScaleUnlock.instance.Odblokowane3(100);

        }

        if (numerPlanszy == 4)
        {
            Unlock4 = 1;
            PlayerPrefs.SetInt("Unlock4", Unlock4);
            TextScaleUnlock.instance.Odblokowane4(300);

        }

        if (numerPlanszy == 5)
        {
            Unlock5 = 1;
            PlayerPrefs.SetInt("Unlock5", Unlock5);
            TextScaleUnlock.instance.Odblokowane5(300);

        }






    }
}

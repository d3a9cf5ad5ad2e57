/*
 * Handles the decline button of the same unlock prompt. It hides both buttons, then calls
 * ZaslonaPytanie and TextScaleUnlock. Both are reached through their static instance fields, so
 * those objects must already have set those fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class okNo : MonoBehaviour {

    public GameObject yes;
    public GameObject no;

    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

    }

    void OnMouseDown()
    {
        yes.GetComponent<Renderer>().enabled = false;
        yes.GetComponent<Collider2D>().enabled = false;
        no.GetComponent<Renderer>().enabled = false;
        no.GetComponent<Collider2D>().enabled = false;

        ZaslonaPytanie.instance.DarkOK();
        TextScaleUnlock.instance.ZablokowaneAll();

        
    }
}

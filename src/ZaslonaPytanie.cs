/*
 * A shared overlay sprite. Start publishes the static instance and hides the sprite in its dark
 * color. LightOK and DarkOK show it in the light or dark color, and disable hides it again.
 */
using UnityEngine;

public class ZaslonaPytanie : MonoBehaviour {

	public static ZaslonaPytanie instance;
	public Color lighting;
	public Color dark;

	void Start () {
		instance = this;
		gameObject.GetComponent<SpriteRenderer>().color = dark;
		GetComponent<Renderer>().enabled = false;	
	}

	
	void Update () {
	
	}

	public void LightOK(){
		GetComponent<Renderer>().enabled = true;
		gameObject.GetComponent<SpriteRenderer>().color = lighting;
	}
	public void DarkOK(){
		GetComponent<Renderer>().enabled = true;
		gameObject.GetComponent<SpriteRenderer>().color = dark;
	}
	public void disable(){
		GetComponent<Renderer>().enabled = false;
	}
}

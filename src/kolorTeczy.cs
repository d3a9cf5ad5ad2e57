/*
 * Tints a rainbow sprite. Each of the five methods acts only on the object with its matching name,
 * setting a color at half alpha, or at full alpha when the object is also tagged Jaskinia. Called
 * on any other object, a method does nothing.
 */
using UnityEngine;

public class kolorTeczy : MonoBehaviour {

	/// <summary>
	/// Reassigned in each Start, so with several rainbow objects it refers to the one that started
	/// last, and a call through it reaches only that object.
	/// </summary>
	public static kolorTeczy instance;

	void Start () {
		instance= this;	
	}	
	
	void Update () {
	}
	
	public void kolorNiebieski(){
		if (gameObject.name == "tecza2"){
			GetComponent<SpriteRenderer>().color = new Color(0F,1F,1F,0.5F);
		}
		// Runs after the half-alpha assignment, so a Jaskinia-tagged object ends fully opaque; the
		// same order holds in all five methods.
		if (gameObject.name == "tecza2" && gameObject.CompareTag("Jaskinia")){
			GetComponent<SpriteRenderer>().color = new Color(0F,1F,1F,1F);
		}
	}
	
	public void kolorFioletowy(){
		if (gameObject.name == "tecza"){
			GetComponent<SpriteRenderer>().color = new Color(0.6F,0.4F,1F,0.5F);
		}
		if (gameObject.name == "tecza" && gameObject.CompareTag("Jaskinia")){
			GetComponent<SpriteRenderer>().color = new Color(0.6F,0.4F,1F,1F);
		}
	}

	public void kolorCzerwony(){
		if (gameObject.name == "tecza5"){
			GetComponent<SpriteRenderer>().color = new Color(1F,0F,0F,0.5F);
		}
		if (gameObject.name == "tecza5" && gameObject.CompareTag("Jaskinia")){
			GetComponent<SpriteRenderer>().color = new Color(1F,0F,0F,1F);
		}

	}

	public void kolorZielony(){
		if (gameObject.name == "tecza3"){
			GetComponent<SpriteRenderer>().color = new Color(0F,1F,0F,0.5F);
		}
		if (gameObject.name == "tecza3" && gameObject.CompareTag("Jaskinia")){
			GetComponent<SpriteRenderer>().color = new Color(0F,1F,0F,1F);
		}
	}

	public void kolorPomaranczowy(){
		if (gameObject.name == "tecza4"){
			GetComponent<SpriteRenderer>().color = new Color(1F,0.5F,0F,0.5F);
		}
		if (gameObject.name == "tecza4" && gameObject.CompareTag("Jaskinia")){
			GetComponent<SpriteRenderer>().color = new Color(1F,0.5F,0F,1F);
		}
	}
}

/*
 * A clickable bird that drops eggs: each click plays the egg sound and spawns a white egg, or a
 * black one after balonBum has fired. balonBum acts only while the bird is on screen: it switches
 * the animator integers and drops a black egg. Leaving the screen resets the animator and the
 * flag.
 */
using UnityEngine;

public class jajo : MonoBehaviour {
	public static jajo instance;
	public Transform location;
	Animator animator; 
	public int leci;
	public int fis;
	/// <summary>
	/// True from a visible balonBum until the bird next leaves the screen; it chooses which egg
	/// prefab a click spawns.
	/// </summary>
	private bool Bum;
	public AudioClip bird;

	public Transform jajoBiale;
	public Transform jajoCzarne;

	void Awake () 
	{
		animator = GetComponent<Animator> ();
	}
	void Start () {
		instance= this;
		animator.SetInteger ("bird", 1);
		animator.SetInteger ("birdFis", 0);
		Bum = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{		
		sounds.instance.jajo.Play ();
				
		if (Bum == false) {
			Instantiate (jajoBiale,transform.position, Quaternion.identity);
			
		} 
		else {
			Instantiate (jajoCzarne, transform.position, Quaternion.identity);
		}		
	}

	public void balonBum(){
		if(GetComponent<Renderer>().isVisible)
		{
		animator.SetInteger ("bird", 0);
		animator.SetInteger ("birdFis", 1);
		Bum = true;
		Instantiate(jajoCzarne, transform.position, Quaternion.identity);
	}
	}

	void OnBecameInvisible() {
		animator.SetInteger ("birdFis", 0);
		animator.SetInteger ("bird", 1);
		Bum = false;
	}
}

using UnityEngine;

/// <summary>
/// Plays the cow sound when clicked.
/// </summary>
public class krowa : MonoBehaviour {

	// Use this for initialization
	void Start () {		
		
	}
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		sounds.instance.krowa.Play();
	}
}

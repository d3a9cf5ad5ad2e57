/*
 * Tints objects named bomb(Clone) with one of five random colours at Start, and moves the sprite's
 * sorting order: to 2 one second after Start, and to 0 when it hits a Ground-tagged collider.
 */
using UnityEngine;
using System.Collections;

public class Candy : MonoBehaviour {

	private int wyborKolor;
	private SpriteRenderer sprite;

	void Start () {
		sprite = GetComponent<SpriteRenderer> ();
		// The coroutine writes to sprite, so sprite is cached before the coroutine starts.
		StartCoroutine ("ChangeLayer");
		if (gameObject.name == "bomb(Clone)") {
			// Integer Range excludes 5, so each case 0 to 4 can be chosen.
			wyborKolor = Random.Range (0, 5);
			switch (wyborKolor) {
			case 0:
				GetComponent<SpriteRenderer> ().color = Color.white;
				break;
			case 1:
				GetComponent<SpriteRenderer> ().color = Color.yellow;
				break;
			case 2:
				GetComponent<SpriteRenderer> ().color = Color.green;
				break;
			case 3:
				GetComponent<SpriteRenderer> ().color = Color.cyan;
				break;
			case 4:
				GetComponent<SpriteRenderer> ().color = Color.magenta;
				break;
			}
		}
	}

	private IEnumerator ChangeLayer(){
		yield return new WaitForSeconds (1f);
		sprite.sortingOrder = 2;
	}
	
	private void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.CompareTag("Ground")){
			sprite.sortingOrder = 0;
		}
	}
}

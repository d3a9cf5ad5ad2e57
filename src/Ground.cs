/*
 * Penalises every Candy-tagged object that collides with this ground: it subtracts 25 points,
 * shows a red -25 popup and deactivates the object. Needs a GameController-tagged GameManager at
 * Awake.
 */
using UnityEngine;

public class Ground : MonoBehaviour {
	
	GameManager gameManager;
	
	void Awake () {
		gameManager = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameManager>();
	}
	
	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.CompareTag("Candy")){
			gameManager.UpdateScore(-25);
			gameManager.DrawScore(col.transform.position,-25,Color.red);
			col.gameObject.SetActive(false);
		}
	}
}

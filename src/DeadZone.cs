/*
 * Deactivates every object whose collider enters this trigger, without destroying it.
 */
using UnityEngine;

public class DeadZone : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D col){
		col.gameObject.SetActive(false);
	}
}

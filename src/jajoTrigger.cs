/*
 * Handles an egg's 2D trigger contacts. Touching a Candy-tagged object adds 10 points through
 * GameManager, with a green popup, a sound and an effect, and then deactivates the candy. Touching
 * Ground destroys the egg.
 */
using UnityEngine;

public class jajoTrigger : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
	{        
		// Only spawned copies named "jajo(Clone)" score, so an egg with any other name passes
		// candy without effect.
		if(other.gameObject.tag == "Candy" && gameObject.name=="jajo(Clone)")     
        {
            GameManager.instance.DrawScore(transform.position, 10, Color.green);
            GameManager.instance.UpdateScore(10);
            GameManager.instance.SoundEgg();
            GameManager.instance.DrawCandyFX(transform.position); 
            other.gameObject.SetActive(false);
        }

        // This check runs for every object carrying the script, whatever its name.
        if (other.gameObject.tag == "Ground")
        {
            Destroy(gameObject);
        }

    }
	
}

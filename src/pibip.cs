using UnityEngine;

public class pibip : MonoBehaviour {
    
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    /// <summary>
    /// Needs a collider to receive taps and a sounds instance in the scene.
    /// </summary>
    void OnMouseDown()
    {
        sounds.instance.horn.Play();
    }

}

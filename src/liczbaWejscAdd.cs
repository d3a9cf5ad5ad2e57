using UnityEngine;

public class liczbaWejscAdd : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Stored "LiczbaWejsc" is reset to zero every time this object starts.
        PlayerPrefs.SetInt("LiczbaWejsc", 0);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}

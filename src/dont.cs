using UnityEngine;

/// <summary>
/// Keeps one copy of this object across scene loads.
/// </summary>
public class dont : MonoBehaviour {

    public void Awake()
    {
        DontDestroyOnLoad(this);
        // If another copy already exists, this new one destroys itself.
        if (FindObjectsOfType(GetType()).Length > 1)
        {
            Destroy(gameObject);
        }
    }
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

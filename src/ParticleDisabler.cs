using UnityEngine;

/// <summary>
/// Plays the particle system once and deactivates the object when it finishes, so pooled effects
/// can be reused.
/// </summary>
public class ParticleDisabler : MonoBehaviour {
    private ParticleSystem particle;
	// Use this for initialization
	void Start () {
        particle = GetComponent<ParticleSystem>();
        particle.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
        if(particle.isPlaying == false)
        {
            gameObject.SetActive(false);
        }
	}
}

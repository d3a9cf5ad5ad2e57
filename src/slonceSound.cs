using UnityEngine;

public class slonceSound : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plays the sun sound through the shared sounds instance; needs a collider.
    /// </summary>
    void OnMouseDown()
    {
        sounds.instance.slonce.Play();
    }

}

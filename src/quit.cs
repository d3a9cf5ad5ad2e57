using UnityEngine;

public class quit : MonoBehaviour {

    public AudioClip clickSound;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }



    void OnMouseDown()
    {
        PlaySound(clickSound);
    }


    /// <summary>
    /// Application.Quit runs whether or not a clip is assigned; a null clip only skips playback.
    /// </summary>
    void PlaySound(AudioClip ac)
    {
        if (ac)
        {
            GetComponent<AudioSource>().clip = ac;
            GetComponent<AudioSource>().Play();
            
        }

        Application.Quit();
    }
}

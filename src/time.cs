using UnityEngine;

public class time : MonoBehaviour
{


    // Use this for initialization
    void Awake()
    {
        // timeScale is global and outlives scene loads, so it is reset here.
        Time.timeScale = 1;
    }

    // Update is called once per frame
    void Update()
    {

    }
}

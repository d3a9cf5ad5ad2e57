using UnityEngine;

public class serce : MonoBehaviour
{
    private int serceJest;

    // Use this for initialization
    void Start()
    {
        // Range(0, 8) yields 0–7, so roughly one heart in eight survives.
        serceJest = UnityEngine.Random.Range(0, 8);
        if (serceJest != 0)
        {
            Destroy(gameObject);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}

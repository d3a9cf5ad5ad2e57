/*
 * Shows or hides the object it is attached to according to its tag and the static index
 * numerZiemia. Objects tagged Tecza or Slonce are visible on every board except index 3, where
 * only objects tagged Jaskinia are visible. Objects with any other tag are not touched.
 */
using UnityEngine;

public class tloTecza : MonoBehaviour
{
    public static tloTecza instance;

    public static int numerZiemia;

    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Unity runs Start only while the object is active. So these calls can switch an object
        // off, but an object placed inactive in the scene never runs this code to switch itself
        // on.
        switch (numerZiemia)
        {
            case 0:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(true);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(false);
                }
                break;
            case 1:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(true);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(false);
                }
                break;
            case 2:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(true);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(false);
                }
                break;
            // Index 3 is the only case that reverses the pattern. For example, with numerZiemia 3,
            // an object tagged Slonce deactivates itself and an object tagged Jaskinia stays
            // active.
            case 3:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(false);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(true);
                }
                break;
            case 4:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(true);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(false);
                }
                break;
            case 5:
                if (gameObject.CompareTag("Tecza") || gameObject.CompareTag("Slonce"))
                {
                    gameObject.SetActive(true);
                }

                if (gameObject.CompareTag("Jaskinia"))
                {
                    gameObject.SetActive(false);
                }
                break;
            // Values outside 0 to 5 change no object's active state.
            default:
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

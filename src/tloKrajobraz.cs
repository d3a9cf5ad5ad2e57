/*
 * Chooses a landscape sprite in Start from the static index numerZiemia, set by shop.chooseLvl
 * before the scene loads.
 */
using UnityEngine;

public class tloKrajobraz : MonoBehaviour
{

    public static tloKrajobraz instance;

    public static int numerZiemia;

    public Sprite ziemiaMiasto;
    public Sprite ziemiaGory;
    public Sprite ziemiaJaskinia;
    public Sprite ziemiaFantasy1;
    public Sprite ziemiaFantasy2;


    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Index 0 clears the sprite, so this layer shows nothing on that board. Values above 5
        // leave the scene's sprite unchanged.
        switch (numerZiemia)
        {
            case 0:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
                break;
            case 1:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemiaMiasto;
                break;
            case 2:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemiaGory;
                break;
            case 3:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemiaJaskinia;
                break;
            case 4:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemiaFantasy1;
                break;
            case 5:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemiaFantasy2;
                break;
            default:
                break;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}

/*
 * Sets the ground sprite once in Start from the static index numerZiemia. The shop writes that
 * index: Start resets it to 0, and chooseLvl sets it to the chosen round.
 */
using UnityEngine;

public class tloZiemia : MonoBehaviour
{

    public static tloZiemia instance;

    public static int numerZiemia;
    public Sprite ziemia1;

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
        // Indices 0 to 5 each select one sprite field. For example, index 3 gives ziemiaJaskinia.
        // An unassigned field clears the sprite, and values outside the range keep the scene's
        // sprite.
        switch (numerZiemia)
        {
            case 0:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemia1;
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

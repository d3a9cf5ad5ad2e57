/*
 * Tints a background SpriteRenderer once in Start, using the static index numerZiemia that
 * shop.chooseLvl sets before the scene loads.
 */
using UnityEngine;

public class tloKolor : MonoBehaviour
{

    public static tloKolor instance;

    public static int numerZiemia;
    public Color ziemia1;
    public Color ziemiaMiasto;
    public Color ziemiaGory;
    public Color ziemiaJaskinia;
    public Color ziemiaFantasy1;
    public Color ziemiaFantasy2;

    public int liczbaWejsc3;
    public int liczbaWejsc4;


    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Each index 0 to 5 maps to one colour field. For example, index 2 gives ziemiaGory.
        // Values outside that range keep the scene colour.
        switch (numerZiemia)
        {
            case 0:
                gameObject.GetComponent<SpriteRenderer>().color = ziemia1;
                break;
            case 1:
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaMiasto;
                break;
            case 2:
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaGory;
                break;
            case 3:
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaJaskinia;

                break;
            case 4:
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaFantasy1;
                break;
            case 5:
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaFantasy2;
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

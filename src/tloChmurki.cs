/*
 * Sets the sprite and colour of a background layer from the static index numerZiemia, chosen
 * earlier by shop.chooseLvl. The choice is made once, in Start.
 */
using UnityEngine;

public class tloChmurki : MonoBehaviour
{

    public static tloChmurki instance;

    /// <summary>
    /// Static, so it keeps its value across scene loads. It is written before this object exists.
    /// </summary>
    public static int numerZiemia;
    public Sprite ziemia1;
    public Color ziemia1C;
    public Color ziemiaFantasy1;
    public Color ziemiaFantasy2;


    void Awake()
    {
        instance = this;
    }

    // Use this for initialization
    void Start()
    {
        // Index 0 shows the ziemia1 sprite. Indices 1 to 3 clear the sprite and keep the ziemia1C
        // colour. Indices 4 and 5 clear the sprite and use the two fantasy colours. Any other
        // value leaves the renderer as it was placed in the scene.
        switch (numerZiemia)
        {
            case 0:
                gameObject.GetComponent<SpriteRenderer>().sprite = ziemia1;
                gameObject.GetComponent<SpriteRenderer>().color = ziemia1C;
                break;
            case 1:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
                gameObject.GetComponent<SpriteRenderer>().color = ziemia1C;
                break;
            case 2:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
                gameObject.GetComponent<SpriteRenderer>().color = ziemia1C;
                break;
            case 3:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
                gameObject.GetComponent<SpriteRenderer>().color = ziemia1C;
                break;
            case 4:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
                gameObject.GetComponent<SpriteRenderer>().color = ziemiaFantasy1;
                break;
            case 5:
                gameObject.GetComponent<SpriteRenderer>().sprite = null;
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

/*
 * Swaps the sun to a clicked sprite while the mouse is held, then resumes its animation on
 * release.
 */
using UnityEngine;

public class sun : MonoBehaviour
{
    private Animator animator;
    public Sprite slonceClick;

    void Awake()
    {
        animator = GetComponent<Animator>();
        animator.SetInteger("swieci", 0);
    }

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
        // Disabling the animator first stops the animation from overwriting the swapped sprite on
        // the next frame.
        animator.enabled = false;
        gameObject.GetComponent<SpriteRenderer>().sprite = slonceClick;
    }

    void OnMouseUp()
    {
        animator.enabled = true;
    }


}

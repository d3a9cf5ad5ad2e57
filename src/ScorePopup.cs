/*
 * Fades a GUIText popup out while drifting it upward, then deactivates it and restores its
 * starting color so a later reactivation begins fully opaque.
 */
using UnityEngine;

public class ScorePopup : MonoBehaviour
{
    private Color defaultColor;
    public float Speed = 1f;
	// Use this for initialization
	void Start ()
    {
        defaultColor = GetComponent<GUIText>().color;
	}
	
	void FixedUpdate ()
    {   
        Color temp;
        temp = GetComponent<GUIText>().color;
        // Inside FixedUpdate, Time.deltaTime gives the fixed step, so alpha drops by about one per
        // second and an opaque popup fades out in roughly a second.
        temp.a -= 1f * Time.deltaTime;
        GetComponent<GUIText>().color = temp;

        if(temp.a > 0f)
        {
            transform.Translate(Vector3.up * Speed / 1000);
        }
        else
        {
            gameObject.SetActive(false);
            GetComponent<GUIText>().color = defaultColor;
        }

    }
}

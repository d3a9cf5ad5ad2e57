/*
 * Sets a GUIText's font size and stretches its vertical scale by the screen's aspect ratio once at
 * start, in edit mode as well as in play.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextScale : MonoBehaviour {

	GUIText text;
	float scaleFactor;
	public int TextSize=25;
	Vector2 desiredSize = new Vector2(0.25f,0.25f);


	void Start () {
		text = GetComponent<GUIText>();
		SetSize();
				
	}
	
	void Update () {
		
	}
	
	public void UILogic(){
		
	}
	void SetSize(){
		// For example, 1920x1080 gives about 1.78, so the y scale is about 0.44 while x stays
		// 0.25.
		scaleFactor = (float)Screen.width / (float)Screen.height;
		text.fontSize = TextSize;
		transform.localScale = new Vector3(desiredSize.x, scaleFactor*desiredSize.y,1);
	}
}

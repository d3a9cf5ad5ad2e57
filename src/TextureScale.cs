/*
 * Sizes and centers a GUITexture once at start from the screen size, in edit mode too. Width is a
 * fraction of the screen width. Height is multiplied by the aspect ratio, so it also ends up as a
 * fraction of the screen width.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextureScale : MonoBehaviour {

	GUITexture thisTexture;
	
	public Vector2 textureSize = new Vector2(0.65f,0.15f);
	float screenRatio;
	
	void Start () {
		thisTexture= GetComponent<GUITexture>();
		ResizeGUI();
	}
	
	void Update () {
	}
	
	void ResizeGUI(){
		screenRatio = (float)Screen.width/(float)Screen.height;
		Rect textureRect = thisTexture.pixelInset;
		
		// texture size
		textureRect.width = textureSize.x*Screen.width;
		// For 1280x720 with the default size: width 0.65*1280 = 832, and height 0.15*720*1.78 =
		// 192, which equals 0.15*1280.
		textureRect.height = textureSize.y*Screen.height*screenRatio;
		
		// texture center position
		textureRect.x = -textureRect.width/2;
		// Negative half-size offsets center the rect on the object's position, here -416 and -96.
		textureRect.y = -textureRect.height/2;
		
		thisTexture.pixelInset = textureRect;
	}
}

/*
 * Sizes its GUIText the same way as TextScale. At start it shows the stored gem count from
 * PlayerPrefs in KlejnotyUI, and uses zero when no count has been saved yet.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextScaleKlejnot : MonoBehaviour {

    private int LpKlejnoty;
	GUIText text;
	float scaleFactor;
	public int TextSize=25;
	Vector2 desiredSize = new Vector2(0.25f,0.25f);
    public GUIText KlejnotyUI;

	void Start () {
		text = GetComponent<GUIText>();
		SetSize();
        if (!PlayerPrefs.HasKey("LiczbaKlejnotow"))
        {
            LpKlejnoty = 0;
        }
        else
        {
            LpKlejnoty = PlayerPrefs.GetInt("LiczbaKlejnotow");
        }

        KlejnotyUI.text= " " + LpKlejnoty;
				
	}
	
	void Update () {

		
	}
	public void UILogic(){
		
	}
	void SetSize(){
		scaleFactor = (float)Screen.width / (float)Screen.height;
		text.fontSize = TextSize;
		transform.localScale = new Vector3(desiredSize.x, scaleFactor*desiredSize.y,1);
	}
}

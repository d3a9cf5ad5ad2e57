/*
 * Gates boards 2 to 5 behind a gem cost. At start it reads each board's unlock flag from
 * PlayerPrefs and shows either the playable start object or the block elements with the cost
 * label, then takes its own cost from the game object's name. Clicking a cost label with enough
 * gems lights the ZaslonaPytanie overlay and shows the yes/no buttons. The matching Odblokowane
 * method then spends the gems, saves the new count and opens the board.
 */
using UnityEngine;

[ExecuteInEditMode]
public class TextScaleUnlock : MonoBehaviour {

	/// <summary>
	/// Reassigned in each Start, so when several objects carry this script it refers to the one
	/// that started last.
	/// </summary>
	public static TextScaleUnlock instance;
	private int LpKlejnoty;
	/// <summary>
	/// Cost of this label, set by game object name in Start; if the name matches none of the four,
	/// it keeps its inspector value.
	/// </summary>
	public int lpDoZdobycia;
	public int aktualnaPlansza;
	GUIText text;
	float scaleFactor;
	public GameObject StartPlansza2;
	public GameObject StartPlansza3;
	public GameObject StartPlansza4;
	public GameObject StartPlansza5;
	public GameObject BlockElements2;
	public GameObject BlockElements3;
	public GameObject BlockElements4;
	public GameObject BlockElements5;
	public GameObject BlockElements6;

	public GameObject yes2;
	public GameObject no2;

	public GameObject sprawdz2;
	public GameObject sprawdz3;
	public GameObject sprawdz4;
	public GameObject sprawdz5;
	public GameObject sprawdz6;

	public GameObject klejnotyLvl2;
	public GameObject klejnotyLvl3;
	public GameObject klejnotyLvl4;
	public GameObject klejnotyLvl5;
	public GameObject klejnotyLvl6;

	public int Unlock2;
	public int Unlock3;
	public int Unlock4;
	public int Unlock5;

	private GUIText text2;
	public GUIText KlejnotyUI;

	public int TextSize=25;
	Vector2 desiredSize = new Vector2(0.25f,0.25f);

	void Start () {
		instance = this;
		// Board 2 uses the key "Unlock2f" while boards 3 to 5 use "Unlock3" to "Unlock5"; strzalki
		// reads the same keys, so both must change together.
		if (!PlayerPrefs.HasKey("Unlock2f"))
		{
			Unlock2= 0;
		}
		else
		{
			Unlock2 = PlayerPrefs.GetInt("Unlock2f");
		}
		if (!PlayerPrefs.HasKey("Unlock3"))
		{
			Unlock3= 0;
		}
		else
		{
			Unlock3 = PlayerPrefs.GetInt("Unlock3");
		}
		if (!PlayerPrefs.HasKey("Unlock4"))
		{
			Unlock4= 0;
		}
		else
		{
			Unlock4 = PlayerPrefs.GetInt("Unlock4");
		}
		if (!PlayerPrefs.HasKey("Unlock5"))
		{
			Unlock5= 0;
		}
		else
		{
			Unlock5 = PlayerPrefs.GetInt("Unlock5");
		}

		// A flag of 0 locks the board: the check collider stays clickable, the start object is
		// hidden, and the block elements and cost label are shown. A value other than 0 or 1
		// leaves all four objects as the scene set them.
		if (Unlock2 == 0) {
						sprawdz2.GetComponent<Collider2D> ().enabled = true;
						StartPlansza2.SetActive (false);
						BlockElements2.SetActive (true);
						klejnotyLvl2.SetActive (true);
		}
		if (Unlock3 == 0) {
						sprawdz3.GetComponent<Collider2D> ().enabled = true;
						StartPlansza3.SetActive (false);
						BlockElements3.SetActive (true);
						klejnotyLvl3.SetActive (true);
		}
		if (Unlock4 == 0) {
						sprawdz4.GetComponent<Collider2D> ().enabled = true;
						StartPlansza4.SetActive (false);
						BlockElements4.SetActive (true);
						klejnotyLvl4.SetActive (true);
		}
		if (Unlock5 == 0) {
						sprawdz5.GetComponent<Collider2D> ().enabled = true;
						StartPlansza5.SetActive (false);
						BlockElements5.SetActive (true);
						klejnotyLvl5.SetActive (true);
		}

		// A flag of 1 does the reverse: no click target, start object shown, block elements and
		// cost label hidden.
		if (Unlock2 == 1) {
						sprawdz2.GetComponent<Collider2D> ().enabled = false;
						StartPlansza2.SetActive (true);
						BlockElements2.SetActive (false);
						klejnotyLvl2.SetActive (false);
		}
		if (Unlock3 == 1) {
						sprawdz3.GetComponent<Collider2D> ().enabled = false;
						StartPlansza3.SetActive (true);
						BlockElements3.SetActive (false);
						klejnotyLvl3.SetActive (false);
		}
		if (Unlock4 == 1) {
						sprawdz4.GetComponent<Collider2D> ().enabled = false;
						StartPlansza4.SetActive (true);
						BlockElements4.SetActive (false);
						klejnotyLvl4.SetActive (false);
		}
		if (Unlock5 == 1) {
						sprawdz5.GetComponent<Collider2D> ().enabled = false;
						StartPlansza5.SetActive (true);
						BlockElements5.SetActive (false);
						klejnotyLvl5.SetActive (false);
		}

		// Costs are 100 for boards 2 and 3 and 300 for boards 4 and 5.
		if (gameObject.name == "KlejnotyLvl2") {
						lpDoZdobycia = 100;		
					}
		if (gameObject.name == "KlejnotyLvl3") {
			lpDoZdobycia = 100;		
		}
		if (gameObject.name == "KlejnotyLvl4") {
			lpDoZdobycia = 300;		
		}
		if (gameObject.name == "KlejnotyLvl5") {
			lpDoZdobycia = 300;		
		}

		text = GetComponent<GUIText>();
		SetSize();
		// The owned gem count is not displayed by this label; it is only compared against the cost
		// in OnMouseDown.
		if (!PlayerPrefs.HasKey("LiczbaKlejnotow"))
		{
			LpKlejnoty= 0;
		}
		else
		{
			LpKlejnoty = PlayerPrefs.GetInt("LiczbaKlejnotow");
		}
		// The label shows the cost, not the gems owned.
		text.text = ""+lpDoZdobycia;
		
	}
	
	void Update () {
	}
	
	public void UILogic(){
		
	}
	
	/// <summary>
	/// Same scaling as TextScale: the y scale grows with width over height.
	/// </summary>
	void SetSize(){
		scaleFactor = (float)Screen.width / (float)Screen.height;
		text.fontSize = TextSize;
		transform.localScale = new Vector3(desiredSize.x, scaleFactor*desiredSize.y,1);
	}

	/// <summary>
	/// Three conditions must all hold: the label's name, enough gems, and the board's check
	/// collider still enabled, which is true only while the board is locked. For example, 120 gems
	/// against a cost of 100 passes and 90 does not. Every board shares the yes2/no2 pair; only the
	/// number written to ok.instance.numerPlanszy differs.
	/// </summary>
	void OnMouseDown(){		
				if (gameObject.name == "KlejnotyLvl2" && LpKlejnoty>=lpDoZdobycia && sprawdz2.GetComponent<Collider2D>().enabled==true) {
				ZaslonaPytanie.instance.LightOK();
				// Block elements are hidden while the question is shown; ZablokowaneAll turns all
				// four sets back on.
				BlockElements2.SetActive(false);
				yes2.GetComponent<Renderer>().enabled = true;
				yes2.GetComponent<Collider2D>().enabled = true;
				no2.GetComponent<Renderer>().enabled = true;
				no2.GetComponent<Collider2D>().enabled = true;
				ok.instance.numerPlanszy=2;
				}
				if (gameObject.name == "KlejnotyLvl3" && LpKlejnoty>=lpDoZdobycia && sprawdz3.GetComponent<Collider2D>().enabled==true) {
					ZaslonaPytanie.instance.LightOK();
					BlockElements3.SetActive(false);
					yes2.GetComponent<Renderer>().enabled = true;
					yes2.GetComponent<Collider2D>().enabled = true;
					no2.GetComponent<Renderer>().enabled = true;
					no2.GetComponent<Collider2D>().enabled = true;
						ok.instance.numerPlanszy=3;
				}
				if (gameObject.name == "KlejnotyLvl4" && LpKlejnoty>=lpDoZdobycia && sprawdz4.GetComponent<Collider2D>().enabled==true) {
					ZaslonaPytanie.instance.LightOK();
					BlockElements4.SetActive(false);
					yes2.GetComponent<Renderer>().enabled = true;
					yes2.GetComponent<Collider2D>().enabled = true;
					no2.GetComponent<Renderer>().enabled = true;
					no2.GetComponent<Collider2D>().enabled = true;
						ok.instance.numerPlanszy=4;
				}
				if (gameObject.name == "KlejnotyLvl5" && LpKlejnoty>=lpDoZdobycia && sprawdz5.GetComponent<Collider2D>().enabled==true) {
					ZaslonaPytanie.instance.LightOK();
					BlockElements5.SetActive(false);
					yes2.GetComponent<Renderer>().enabled = true;
					yes2.GetComponent<Collider2D>().enabled = true;
					no2.GetComponent<Renderer>().enabled = true;
					no2.GetComponent<Collider2D>().enabled = true;
						ok.instance.numerPlanszy=5;
				}
	}

	/// <summary>
	/// Spends wartosc gems on board 2. It disables the check collider so the label cannot pass
	/// OnMouseDown again, saves the reduced count and refreshes KlejnotyUI. It then hides the
	/// overlay and shows the start object. For example, 250 gems and a cost of 100 leaves 150.
	/// Boards 3 to 5 follow the same steps with their own objects.
	/// </summary>
	public void Odblokowane2(int wartosc){
		sprawdz2.GetComponent<Collider2D>().enabled = false;
		// The balance check happens in OnMouseDown, not here.
		LpKlejnoty = LpKlejnoty - wartosc;
		PlayerPrefs.SetInt("LiczbaKlejnotow",LpKlejnoty);
		KlejnotyUI.text= " " + LpKlejnoty;
		ZaslonaPytanie.instance.disable();
		StartPlansza2.SetActive(true);
		klejnotyLvl2.SetActive(false);
	}
	public void Odblokowane3(int wartosc){
		sprawdz3.GetComponent<Collider2D>().enabled = false;
		LpKlejnoty = LpKlejnoty - wartosc;
		PlayerPrefs.SetInt("LiczbaKlejnotow",LpKlejnoty);
		KlejnotyUI.text= " " + LpKlejnoty;
		ZaslonaPytanie.instance.disable();
		StartPlansza3.SetActive(true);
		klejnotyLvl3.SetActive(false);
	}
	public void Odblokowane4(int wartosc){
		sprawdz4.GetComponent<Collider2D>().enabled = false;
		LpKlejnoty = LpKlejnoty - wartosc;
		PlayerPrefs.SetInt("LiczbaKlejnotow",LpKlejnoty);
		KlejnotyUI.text= " " + LpKlejnoty;
		ZaslonaPytanie.instance.disable();
		StartPlansza4.SetActive(true);
		klejnotyLvl4.SetActive(false);
	}
	public void Odblokowane5(int wartosc){
		sprawdz5.GetComponent<Collider2D>().enabled = false;
		LpKlejnoty = LpKlejnoty - wartosc;
		PlayerPrefs.SetInt("LiczbaKlejnotow",LpKlejnoty);
		KlejnotyUI.text= " " + LpKlejnoty;
		ZaslonaPytanie.instance.disable();
		StartPlansza5.SetActive(true);
		klejnotyLvl5.SetActive(false);
	}

	/// <summary>
	/// Shows the block elements of boards 2 to 5 again; board 6's elements are not touched.
	/// </summary>
	public void ZablokowaneAll(){
		BlockElements2.SetActive(true);
		BlockElements3.SetActive(true);
		BlockElements4.SetActive(true);
		BlockElements5.SetActive(true);
	}
}

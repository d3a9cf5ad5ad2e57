/*
 * more() opens a fixed developer page in the system browser through Application.OpenURL.
 */
using UnityEngine;

public class moreFrom : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
	public void more(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Sample+Studio");
	}
}

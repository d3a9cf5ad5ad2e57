/*
 * Shows an ad through Unity Ads three seconds after this object starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsExample : MonoBehaviour {
    // Use this for initialization
    void Start () {
        StartCoroutine("ShowAd");
    }

    public IEnumerator ShowAd () {

        yield return new WaitForSeconds(3);
        Advertisement.Show();

    }
	
}

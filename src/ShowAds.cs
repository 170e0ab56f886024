/*
 * Shows an interstitial ad through AdmobAd once, when the object starts.
 */
using UnityEngine;

[System.Serializable]
public class ShowAds : MonoBehaviour {
	void Start () {
		AdmobAd.Instance().ShowInterstitialAd();
	}
}

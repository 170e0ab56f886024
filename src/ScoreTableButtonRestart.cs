/*
 * On click, spawns the ad object and the loading background, plays its sound, and destroys the
 * parent object that holds this button.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableButtonRestart : MonoBehaviour {
	public GameObject ShowAds;
	public GameObject BackGroundLoading;
	
	virtual public void Update () {
		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest(Input.mousePosition)) {
			Instantiate (ShowAds);
			audio.Play();
			Instantiate (BackGroundLoading);
			Destroy (transform.parent.gameObject);
		}
	}
	
	virtual public void Main() {
	}
}

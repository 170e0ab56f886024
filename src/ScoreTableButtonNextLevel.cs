/*
 * On click, plays its sound, clears Controller.canShowButtons, spawns the loading background, and
 * removes this button so it fires once.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableButtonNextLevel : MonoBehaviour {
	public GameObject backGroundLoading;
	
	virtual public void Update () {
		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest(Input.mousePosition)) {
			audio.Play();
			Controller.canShowButtons = false;
			Instantiate(backGroundLoading);
			Destroy (gameObject);
		}
	}
	
	virtual public void Main() {
	}
}

/*
 * Plays the click sound and loads MenuMain when this GUI texture is clicked.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableButtonHome : MonoBehaviour {
	virtual public void Update () {
		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest(Input.mousePosition)) {
			audio.Play();
			Application.LoadLevel ("MenuMain");
		}
	}
	
	virtual public void Main() {
	}
}

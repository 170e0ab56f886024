/*
 * When a left mouse release lands on this GUI texture, sets Controller.player to 1 and plays the
 * sound.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuSelectSelectorSquareP1 : MonoBehaviour {
	public MenuSelectSelectorSquareP1 () {

	}
	void Update () {
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)) {
			Controller.player = 1;
			audio.Play();
		}
	}
}

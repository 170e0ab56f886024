/*
 * A left mouse release over this GUI texture sets Controller.player to 2 and plays the sound.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuSelectSelectorSquareP2 : MonoBehaviour {
	public MenuSelectSelectorSquareP2 () {

	}
	void Update () {
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition)){
			Controller.player = 2;
			audio.Play();
		}
	}
}

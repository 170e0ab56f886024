/*
 * Shows this GUI texture only while Controller.music is 1 and hides it at 0; any other value
 * leaves it as it was.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ButtonMusicNo : MonoBehaviour {
	virtual public void Update () {
		if (Controller.music == 0) {
			guiTexture.enabled = false;
		}
		if (Controller.music == 1) {
			guiTexture.enabled = true;
		}
	}
	
	virtual public void Main() {
	}
}

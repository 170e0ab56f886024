/*
 * Quits the application when this GUI texture is clicked, unless an object named iap exists in the
 * scene.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ButtonExit : MonoBehaviour {
	virtual public void Update () {
		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest(Input.mousePosition)) {
			if (GameObject.Find ("iap") == null) {
				Application.Quit();
			}
		}
	}
	
	virtual public void Main() {
	}
}

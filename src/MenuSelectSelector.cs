using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class MenuSelectSelector : MonoBehaviour {
	public bool show = true;

	public MenuSelectSelector () {
		show = true;
	}

	void Start () {
		StartCoroutine (Clock ());
	}
	void Update () {
		bool vtrue = true;
		// The texture is shown or hidden each frame to follow the blink flag set by Clock.
		if (show == vtrue)
			guiTexture.enabled = true;
		else
			guiTexture.enabled = false;

		// Only player 1 gets the left slot; any other value moves the selector to the right one.
		if (Controller.player == 1) {
			float xSelector = 0.24f;
			var temp = transform.position;
			temp.x = xSelector;
			transform.position = temp;
		} else {
			float xSelector = 0.72f;
			var temp = transform.position;
			temp.x = xSelector;
			transform.position = temp;
		}
	}
	IEnumerator Clock () {
		bool vtrue = true;
		yield return new WaitForSeconds (0.3f);
		if (show == vtrue)
			show = false;
		else
			show = true;
		// Calling Start again starts a new Clock, so the selector blinks every 0.3 seconds
		// indefinitely.
		Start ();
	}
}

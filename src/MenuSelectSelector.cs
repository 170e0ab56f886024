/*
 * Blinks its GUI texture by flipping show every 0.3 seconds, and each frame puts it at x 0.24 when
 * Controller.player is 1, otherwise at 0.72.
 */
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
		if (show)
			guiTexture.enabled = true;
		else
			guiTexture.enabled = false;

		if (Controller.player == 1) {
			var temp = transform.position;
			temp.x = 0.24f;
			transform.position = temp;
		} else {
			var temp = transform.position;
			temp.x = 0.72f;
			transform.position = temp;
		}
	}
	IEnumerator Clock () {
		yield return new WaitForSeconds (0.3f);
		if (show)
			show = false;
		else
			show = true;
		// Calling Start again begins a new Clock, which keeps the blink going.
		Start ();
	}
}

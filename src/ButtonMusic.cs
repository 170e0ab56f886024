/*
 * Toggles music when this GUI texture is clicked: Controller.music 0 plays the Controller object's
 * audio source and 1 stops it, and each choice is saved to PlayerPrefs under Music.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ButtonMusic : MonoBehaviour {
	public AudioClip music;
	
	virtual public void Update () {
		
		if (Input.GetMouseButtonUp (0) && guiTexture.HitTest(Input.mousePosition)) {
			if (Controller.music == 0) {
				Controller.music = 1;
				GameObject.Find ("Controller").audio.Stop();
				PlayerPrefs.SetInt("Music" , Controller.music);
			} else if (Controller.music == 1) {
				Controller.music = 0;
				GameObject.Find ("Controller").audio.Play();
				PlayerPrefs.SetInt("Music" , Controller.music);
			}
		}
	}
	
	virtual public void Main() {
	}
}

/*
 * Clicking this GUI texture pauses play: audio is muted, Time.timeScale set to 0,
 * Controller.isPaused set and a pause background spawned. While paused, OnGUI shows two buttons;
 * both restore volume and time scale, then Menu loads MenuMain while Continue clears the flag and
 * destroys the background.
 */
using System;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour {
	public GUISkin mainSkin;
	public Texture buttonMenuTexture;
	public Texture buttonContinueTexture;
	public float positionXMenu = 200;
	public float positionYMenu = 200;
	public float sizeXMenu = 400;
	public float sizeYMenu = 200;
	public float positionXContinue = 200;
	public float positionYContinue = 200;
	public float sizeXContinue = 400;
	public float sizeYContinue = 200;
	public GameObject backGroundPause;

	public Pause () {
		positionXMenu = 200;
		positionYMenu = 200;
		sizeXMenu = 400;
		sizeYMenu = 200;
		positionXContinue = 200;
		positionYContinue = 200;
		sizeXContinue = 400;
		sizeYContinue = 200;
	}

	void Update () {
		// Checking isPaused keeps further clicks from spawning more backgrounds.
		if (Input.GetMouseButtonUp(0) && guiTexture.HitTest(Input.mousePosition) && !Controller.isPaused) {
			Controller.volume = 0;
			AudioListener.volume = 0;			
			Time.timeScale = 0;
			Controller.isPaused = true;
			Instantiate (backGroundPause);
		}
	}
	void OnGUI () {
		GUI.skin = mainSkin;
		if (Controller.isPaused) {
			if(GUI.Button(new Rect(positionXMenu, positionYMenu, sizeXMenu, sizeYMenu), buttonMenuTexture)){
				AudioListener.volume = 1;
				Controller.volume = 5;
				Time.timeScale = 1;
				Application.LoadLevel ("MenuMain");
			}
			if(GUI.Button(new Rect(positionXContinue, positionYContinue, sizeXContinue, sizeYContinue), buttonContinueTexture)){
				AudioListener.volume = 1;
				Controller.volume = 5;
				Time.timeScale = 1;
				Controller.isPaused = false;
				// Instantiate names the copy after its prefab plus (Clone), so this finds the
				// background only if the prefab is named BackGroundPause.
				Destroy (GameObject.Find ("BackGroundPause(Clone)"));
			}
		}
	}
}

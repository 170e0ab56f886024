/*
 * Draws a textured button that, on click, plays its sound, clears Controller.canShowButtons,
 * spawns backGroundLoading and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class MenuColorSelectionButtonPlay : MonoBehaviour {
	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 200;
	public float sizeY = 200;
	public GameObject backGroundLoading;

	void OnGUI () {
		GUI.skin = mainSkin;
		// While Controller.ShowingMessage is true, GUI.Button is skipped, so the button is neither
		// drawn nor clickable.
		if(!Controller.ShowingMessage && GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture)){
			audio.Play();
			Controller.canShowButtons = false;
			Instantiate (backGroundLoading);
			Destroy(gameObject);
		}
	}
}

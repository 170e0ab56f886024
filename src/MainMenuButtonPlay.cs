/*
 * Draws a textured button; a click plays the attached sound, clears Controller.canShowButtons,
 * loads the MenuColorSelection scene and destroys this object.
 */
using System;
using UnityEngine;

[Serializable]
public class MainMenuButtonPlay : MonoBehaviour {
	public GUISkin mainSkin;
	public Texture btnTexture;
	public float positionX = 200;
	public float positionY = 200;
	public float sizeX = 200;
	public float sizeY = 200;
	public GameObject backGroundLoading;

	void OnGUI () {
		GUI.skin = mainSkin;
		if(GUI.Button(new Rect(positionX, positionY, sizeX, sizeY), btnTexture)){
			audio.Play();
			Controller.canShowButtons = false;
			Application.LoadLevel ("MenuColorSelection");
			Destroy(gameObject);
		}
	}
}

/*
 * Every frame, sets this renderer's material texture to the slot whose name matches the string in
 * Controller.color. Any other value leaves the current texture unchanged.
 */
using UnityEngine;

[System.Serializable]
public class PlayerCarColorUpdate : MonoBehaviour {

	public Texture Texture01;
	public Texture Texture02;
	public Texture Texture03;
	public Texture Texture04;

	// Update is called once per frame
	public virtual void Update () {
		if (Controller.color == "Texture01"){
			renderer.material.mainTexture = Texture01;
		}

		if (Controller.color == "Texture02"){
			renderer.material.mainTexture = Texture02;
		}

		if (Controller.color == "Texture03"){
			renderer.material.mainTexture = Texture03;
		}

		if (Controller.color == "Texture04"){
			renderer.material.mainTexture = Texture04;
		}
	}
}

/*
 * On start, applies one of four textures to this renderer's material, chosen by the texture name
 * in Controller.color; any other value, such as the default Orange, keeps the material's current
 * texture.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class PlayerCarColorUpdateGamePlay : MonoBehaviour {
	public Texture Texture01;
	public Texture Texture02;
	public Texture Texture03;
	public Texture Texture04;
	
	virtual public void Start () {
		if (Controller.color == "Texture01") {
			renderer.material.mainTexture = Texture01;
		}
		if (Controller.color == "Texture02") {
			renderer.material.mainTexture = Texture02;
		}
		if (Controller.color == "Texture03") {
			renderer.material.mainTexture = Texture03;
		}
		if (Controller.color == "Texture04") {
			renderer.material.mainTexture = Texture04;
		}
	}
	
	virtual public void Main() {
	}
}

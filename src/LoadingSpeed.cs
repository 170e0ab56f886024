/*
 * Shows X2, X4, X6 or X8 as GUI text each frame for Controller.level 1 to 4; any other level shows
 * X1.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingSpeed : MonoBehaviour {
	public string speed = "X1";

	public LoadingSpeed () {
		speed = "X1";
	}

	void Start () {
		if (Controller.level == 1)
			speed = "X2";
		if (Controller.level == 2)
			speed = "X4";
		if (Controller.level == 3)
			speed = "X6";
		if (Controller.level == 4)
			speed = "X8";
	}
	void Update () {
		guiText.text = speed;
	}
}

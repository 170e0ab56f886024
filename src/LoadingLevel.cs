using System;
using UnityEngine;

[Serializable]
public class LoadingLevel : MonoBehaviour {
	public LoadingLevel () {

	}
	void Start () {

	}
	void Update () {
		// The "0" prefix gives two digits only for levels 0 to 9.
		guiText.text = "0" + Controller.level;
	}
}

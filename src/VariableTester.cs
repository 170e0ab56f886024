/*
 * Each frame shows Controller.gettingPassenger as text on the GUI text.
 */
using System;
using UnityEngine;

[System.Serializable]
public class VariableTester : MonoBehaviour {
 
	void Update () {
		guiText.text = Controller.gettingPassenger.ToString();
	}
}

/*
 * Shows the run's distance every frame with one decimal, such as 123.4 m.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableDistance : MonoBehaviour {
	virtual public void Start () {
	}
	
	virtual public void Update () {
		guiText.text = Controller.distance.ToString ("F1") + " m";
	}
	
	virtual public void Main() {
	}
}

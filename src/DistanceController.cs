/*
 * Adds a quarter of speed times elapsed time to distance while not crashed, so speed 200 gives 50
 * m per second, and shows it rounded to whole metres.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DistanceController : MonoBehaviour {
	virtual public void Update () {
		if (!Controller.crashed) {
			Controller.distance += Controller.speed * Time.deltaTime / 4;
		}
		guiText.text = Controller.distance.ToString("F0") + "m";
	}
	
	virtual public void Main() {
	}
}

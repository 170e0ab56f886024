/*
 * Each frame shows Controller.x on the GUI text, rounded to no decimals.
 */
using UnityEngine;
 
[System.Serializable]
public class SpeedXShowFont : MonoBehaviour {
	void Update(){
		guiText.text = "SPEED X" + Controller.x.ToString("F0");
	}
}

/*
 * Shows the renderer only while Controller.turbo is on and Controller.gettingPassenger is off.
 */
using UnityEngine;
 
[System.Serializable]
public class Turbo : MonoBehaviour {
	void Start(){
	}
	void Update() {
		if(Controller.turbo==true && Controller.gettingPassenger==false)
		renderer.enabled = true;
		else
		renderer.enabled = false;
	}
}

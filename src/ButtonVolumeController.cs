/*
 * Maps the shared Controller.volume step to the global listener volume every frame and keeps this
 * object alive across scene loads.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ButtonVolumeController : MonoBehaviour {
	virtual public void Start () {
		DontDestroyOnLoad(transform.gameObject);
	}
	
	virtual public void Update () {
		// Each step adds 0.2, so step 3 gives 0.6; a value outside 0 to 5 leaves the volume
		// unchanged.
		if (Controller.volume == 0) {
			AudioListener.volume = 0;
		}
		
		if (Controller.volume == 1) {
			AudioListener.volume = 0.2f;
		}
		
		if (Controller.volume == 2) {
			AudioListener.volume = 0.4f;
		}
		
		if (Controller.volume == 3) {
			AudioListener.volume = 0.6f;
		}
		
		if (Controller.volume == 4) {
			AudioListener.volume = 0.8f;
		}
		
		if (Controller.volume == 5) {
			AudioListener.volume = 1;
		}
		
	}
	
	virtual public void Main() {
	}
}

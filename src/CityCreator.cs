/*
 * Trigger that spawns the next city section: when the player enters, it creates the location
 * prefab 70 units ahead of the player in z and destroys itself, so it fires once.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CityCreator : MonoBehaviour {
	public GameObject location = null;
	public Transform main = null;
	
	virtual public void Start () {
		main = GameObject.Find ("Player").transform;
		// Each new section raises the music pitch through the Controller's PitchAdd.
		GameObject.Find ("Controller").SendMessage ("PitchAdd", SendMessageOptions.DontRequireReceiver);
	}
	
	virtual public void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			GameObject newLocation = (GameObject)Instantiate (location);
			Vector3 position = newLocation.transform.position;
			position.z = main.transform.position.z + 70;
			newLocation.transform.position = position;
			Destroy (gameObject);
		}
	}
	
	virtual public void Main() {
	}
}

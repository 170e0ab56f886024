/*
 * Destroys each object tagged RoadBlock that enters this trigger.
 */
using System;
using UnityEngine;

[Serializable]
public class ObjectsDestroyer : MonoBehaviour {
	public ObjectsDestroyer () {

	}
	void OnTriggerEnter(Collider other){
		if (other.tag == "RoadBlock")
		Destroy (other.gameObject);
	}
}

/*
 * After the player leaves this trigger, waits one second, then destroys the parent object and
 * everything under it.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class LevelDestructor : MonoBehaviour {
	public LevelDestructor () {
	
	}
	IEnumerator OnTriggerExit (Collider other) {
		if (other.tag == "Player") {
			yield return new WaitForSeconds (1);
			Destroy (this.transform.parent.gameObject);
		}
	}
}

/*
 * Trigger that sends Crash to any collider tagged Player entering it; no receiver is required.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CollisionDown : MonoBehaviour {
	virtual public void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			other.SendMessage ("Crash", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	virtual public void Main() {
	}
}

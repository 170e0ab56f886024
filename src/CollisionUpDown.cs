/*
 * Trigger that sends FallUpDown to any collider tagged Player entering it; no receiver is
 * required.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CollisionUpDown : MonoBehaviour {
	virtual public void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			other.SendMessage ("FallUpDown", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	virtual public void Main() {
	}
}

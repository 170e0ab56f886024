/*
 * Trigger that sends FallUp to any collider tagged Player entering it; no receiver is required.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CollisionUp : MonoBehaviour {
	virtual public void OnTriggerEnter (Collider other) {
		if (other.tag == "Player") {
			other.SendMessage ("FallUp", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	virtual public void Main() {
	}
}

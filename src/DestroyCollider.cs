/*
 * Moves this object to a layer, turns off collisions within that layer for the whole scene, and
 * after one second removes its rigidbody and collider.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DestroyCollider : MonoBehaviour {
	public int layer01;
	
	public DestroyCollider () {
		layer01 = 9;
	}
	
	virtual public IEnumerator Start () {
		gameObject.layer = layer01;
		Physics.IgnoreLayerCollision (layer01, layer01, true);
		yield return new WaitForSeconds (1);
		Destroy (rigidbody);
		Destroy (collider);
	}
	
	virtual public void Main() {
	}
}

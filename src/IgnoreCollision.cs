/*
 * On start, turns off physics collisions between objects on layer 9 for the whole scene, not only
 * for this object.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class IgnoreCollision : MonoBehaviour {
	public int layer01;
	
	public IgnoreCollision () {
		layer01 = 9;
	}
	
	virtual public void Start () {
		Physics.IgnoreLayerCollision (layer01, layer01, true);
	}
	
	virtual public void Main() {
	}
}

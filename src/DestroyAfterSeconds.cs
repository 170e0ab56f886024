/*
 * Destroys this object a set number of whole seconds after it starts, three by default.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DestroyAfterSeconds : MonoBehaviour {
	public int seconds;
	
	public DestroyAfterSeconds () {
		seconds = 3;
	}
	
	virtual public IEnumerator Start () {
		yield return new WaitForSeconds (seconds);
		Destroy (gameObject);
	}
	
	virtual public void Main() {
	}
}

/*
 * On start, destroys this object with a one-in-two chance, so about half the tunnels remain.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Tunnel : MonoBehaviour {
	virtual public void Start () {
		if (UnityEngine.Random.Range (1, 3) == 2) {
			Destroy (gameObject);
		}
	}
	
	virtual public void Main() {
	}
}

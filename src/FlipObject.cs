/*
 * On start, mirrors this object along x with a one-in-two chance, since the integer Range excludes
 * 3.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class FlipObject : MonoBehaviour {
	virtual public void Start () {
		if (UnityEngine.Random.Range (1, 3) == 1) {
			Vector3 scale = transform.localScale;
			scale.x = -1;
			transform.localScale = scale;
		}
	}
	
	virtual public void Main() {
	}
}

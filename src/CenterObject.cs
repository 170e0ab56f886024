/*
 * On start, snaps this object's world x to one fixed position, keeping its y and z.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CenterObject : MonoBehaviour {
	virtual public void Start () {
		Vector3 position = transform.position;
		position.x = -0.0187f;
		transform.position = position;
	}
	
	virtual public void Main() {
	}
}

/*
 * On start, places this object at one of two fixed world x positions, chosen at random.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CenterObjectSides : MonoBehaviour {
	virtual public void Start () {
		Vector3 position = transform.position;
		// The integer Range excludes 10, so 1 to 4 out of 1 to 9 picks the first position: four
		// chances in nine.
		if (UnityEngine.Random.Range (1, 10) < 5) {
			position.x = -0.817f;
		} else {
			position.x = 0.623f;
		}
		transform.position = position;
	}
	
	virtual public void Main() {
	}
}

/*
 * After a short delay, parents this object under the object named PlayerCar, so it moves with that
 * car.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class GetParent : MonoBehaviour {
	virtual public IEnumerator Start () {
		yield return new WaitForSeconds (0.01f);
		transform.parent = GameObject.Find ("PlayerCar").transform;
	}
	
	virtual public void Main() {
	}
}

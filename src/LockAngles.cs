/*
 * Zeroes the y Euler angle each frame, so the object cannot turn about y while x and z stay free.
 */
using System;
using UnityEngine;

[Serializable]
public class LockAngles : MonoBehaviour {
	public LockAngles () {

	}
	void Start () {

	}
	void Update () {
			var temp = this.transform.eulerAngles;
			temp.y = 0;
			this.transform.eulerAngles = temp;
	}
}

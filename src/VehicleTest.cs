/*
 * Moves the object backward along its own z axis at one unit per second.
 */
using UnityEngine;
 
[System.Serializable]
public class VehicleTest : MonoBehaviour {
	void Update () {
		transform.Translate(-Vector3.forward * Time.deltaTime);
	}
}

/*
 * Spins this object each frame about its own x axis by a frame-rate-scaled angle, 320 degrees a
 * second.
 */
using UnityEngine;

[System.Serializable]
public class RotateWheels : MonoBehaviour {

    // Update is called once per frame
    public virtual void Update () {
		Quaternion rotation = transform.rotation;
		rotation *= Quaternion.Euler(320 * Time.deltaTime, 0, 0);
		transform.rotation = rotation;
	}
}

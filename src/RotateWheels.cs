/*
 * Spins this object each frame by adding a frame-rate-scaled amount to the x component of its
 * rotation quaternion.
 */
using UnityEngine;

[System.Serializable]
public class RotateWheels : MonoBehaviour {

    // Update is called once per frame
    public virtual void Update () {
		Quaternion rotation = transform.rotation;
		rotation.x = transform.rotation.x + 320 * Time.deltaTime;
		transform.rotation = rotation;
	}
}

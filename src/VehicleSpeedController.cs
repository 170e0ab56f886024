/*
 * Faces the vehicle by the side it starts on, then holds it near a speed cap through front wheel
 * torque.
 */
using UnityEngine;
 
[System.Serializable]
public class VehicleSpeedController : MonoBehaviour {
	public WheelCollider FRWheel;
	public WheelCollider FLWheel;
	public float speed;
	private float maxSpeed = 20;
	private float acceleration = 40;
	public GameObject player;
	
	void Start() {
		// Left of x -1.4 gets yaw 0; -1.4 itself and anything to its right get 180.
		if (!(transform.position.x >= -1.4f)) {
			var newRotation = transform.eulerAngles;
			newRotation.y = 0;
			transform.eulerAngles = newRotation;
		}else{
			var newRotation = transform.eulerAngles;
			newRotation.y = 180;
			transform.eulerAngles = newRotation;
		}
	}
 
	void Update () {
		// This is squared speed, so the cap of 20 means about 4.5 units per second.
		speed = rigidbody.velocity.sqrMagnitude;
		
		if (speed > maxSpeed ) {
			FRWheel.motorTorque = -acceleration;
			FLWheel.motorTorque = -acceleration;
		} else {
			FRWheel.motorTorque = acceleration;
			FLWheel.motorTorque = acceleration;
		}
	}
}

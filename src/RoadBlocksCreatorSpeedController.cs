/*
 * Holds the body near a speed cap by driving both wheels forward below it and reversing their
 * torque above it.
 */
using UnityEngine;
 
[System.Serializable]
public class RoadBlocksCreatorSpeedController : MonoBehaviour {
	public WheelCollider FrontWheel;
	public WheelCollider BackWheel;
	public float speed;
	private float maxSpeed = 100;
	private float acceleration = 100;

	void Start(){
	}

	void Update () {
		// This is squared speed, so the cap of 100 means 10 units per second.
		speed = rigidbody.velocity.sqrMagnitude;
		
		if (speed > maxSpeed ) {
			FrontWheel.motorTorque = -acceleration;
			BackWheel.motorTorque = -acceleration;
		} else {
			FrontWheel.motorTorque = acceleration;
			BackWheel.motorTorque = acceleration;
		}
	}
}

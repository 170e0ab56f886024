/*
 * Drives a wheeled rigidbody through two wheel colliders, starting 0.2 seconds after spawn, once
 * it has found the Player. Each frame it brakes when it is more than distanceFromPlayer ahead of
 * the player. When its speed is above Controller.maxSpeedWithTurbo, it reverses motor torque and
 * brakes; otherwise it drives forward at full acceleration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class EmitterSpeedController : MonoBehaviour {
	public WheelCollider FrontWheel;
	public WheelCollider BackWheel;
	public float speed;
	private float maxSpeed;
	private float acceleration;
	public GameObject player = null;
	public float distanceFromPlayer;
	public bool start;
	
	public EmitterSpeedController () {
		maxSpeed = 200;
		acceleration = 400;
		distanceFromPlayer = 10;
	}
	
	virtual public IEnumerator Start () {
		yield return new WaitForSeconds (0.2f);
		// Update does nothing until start is true, and the player lookup right after runs before
		// any further Update.
		start = true;
		player = GameObject.Find ("Player");
	}
	
	virtual public void Update () {
		if (start) {
			// This is squared velocity, so a limit of 120 is passed at about 11 units per second.
			speed = rigidbody.velocity.sqrMagnitude;
			// Brakes when more than distanceFromPlayer ahead; the speed check below brakes too when
			// over the limit.
			if (transform.position.z > player.transform.position.z + distanceFromPlayer) {
				FrontWheel.brakeTorque = 10;
				BackWheel.brakeTorque = 10;
			} else {
				FrontWheel.brakeTorque = 0;
				BackWheel.brakeTorque = 0;
			}
			if (speed > Controller.maxSpeedWithTurbo) {
				FrontWheel.motorTorque = -acceleration;
				BackWheel.motorTorque = -acceleration;
				FrontWheel.brakeTorque = 10;
				BackWheel.brakeTorque = 10;
			} else {
				FrontWheel.motorTorque = acceleration;
				BackWheel.motorTorque = acceleration;
			}
		}
	}
	
	virtual public void Main() {
	}
}

/*
 * Anti-roll bar for one pair of wheels. Each physics tick it measures each grounded wheel's
 * suspension travel, from 0 when fully compressed to 1 when fully extended. It then pushes the
 * more extended side down and the more compressed side up, in proportion to the difference.
 */
using UnityEngine;

[System.Serializable]
public class Antiroll_Bar : MonoBehaviour {

	// Exposes the WheelColliders
	public WheelCollider WheelL;
	public WheelCollider WheelR;
	/// <summary>
	/// Force per unit of travel difference: travelL 0.8 and travelR 0.3 give 0.5 × 5000 = 2500,
	/// applied down at the left wheel and up at the right.
	/// </summary>
	public float AntiRoll = 5000.0f;

	public virtual void Update () {
	
	}

	// FixedUpdate is called once per tick
	public virtual void FixedUpdate () {
		// Prepare a variable to hold collision ray hit information
		WheelHit hit;
		// A wheel that is off the ground counts as fully extended.
		float travelL = 1.0f;
		float travelR = 1.0f;
		
		// Check if the left wheel is on the ground, WheelHit struct returns the data, if it is
		var groundedL = WheelL.GetGroundHit(out hit);
		// Calculate % of suspension travel 
		if (groundedL)
		travelL = (-WheelL.transform.InverseTransformPoint(hit.point).y - WheelL.radius) / WheelL.suspensionDistance;
		
		// Same process for the right wheel
		var groundedR = WheelR.GetGroundHit(out hit);
		if (groundedR)
		travelR = (-WheelR.transform.InverseTransformPoint(hit.point).y - WheelR.radius) / WheelR.suspensionDistance;
		
		// Work out the difference 
		var antiRollForce = (travelL - travelR) * AntiRoll;
		
		// If the left wheel is grounded, add force
		if (groundedL)
			rigidbody.AddForceAtPosition(WheelL.transform.up * -antiRollForce, WheelL.transform.position);
		
		// Same process for the right wheel
		if (groundedR)
			rigidbody.AddForceAtPosition(WheelR.transform.up * antiRollForce, WheelR.transform.position);
	}
}

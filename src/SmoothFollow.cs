using UnityEngine;

[System.Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour {
	
	// The transform we should try to follow.
	public Transform target;
	// How far behind should we be?
	public float distance = 10.0f;
	// How high up should we be?
	public float height = 5.0f;
	// How fast we should adjust our height
	public float heightDamping = 2.0f;
	// How fast should we turn to face the player
	public float rotationDamping = 3.0f;
	

	
	/// <summary>
	/// LateUpdate runs after all Update calls, so the camera uses the target's final position for
	/// the frame.
	/// </summary>
	void LateUpdate () {
		// We don't do anything if we don't know what to be following!
		if (!target)
			return;

		// Work out what angle we want our Y rotation to be so we point the
		// same way as the player object
		float ourRotAngle = target.eulerAngles.y;
	
		// Work out the height we want to be at
		float ourHeight = target.position.y + height;
		
		// Now create our own Y rotation value.  We start off with our own
		// and blend towards the player Y rotation; LerpAngle will wrap-around correctly
		// between 360 and 0 degrees
		float ourRotY = transform.eulerAngles.y;
		// Damping times deltaTime is the blend fraction per frame; at 3 and 60 fps about 5% of the
		// remaining angle closes each frame.
		ourRotY = Mathf.LerpAngle (ourRotY, ourRotAngle, rotationDamping * Time.deltaTime);
		
		// Blend our own height value with the player object height value
		// using Lerp - there are no 'wrap-around' problems with heights!
		float ourY = transform.position.y;
		// A fraction above 1 would overshoot, so very long frames with high damping can jump past
		// the target height.
		ourY = Mathf.Lerp (ourY, ourHeight, heightDamping * Time.deltaTime);
		
	// Work out a rotation based on our own rotation around Y only
		Quaternion ourRot = Quaternion.Euler(0,ourRotY,0);
		
		// Set our position to be the same as the player object
		transform.position = target.position;

		// Move back from our own position by the distance we want to stay behind
		transform.position -= ourRot * Vector3.forward * distance;
		
		// Set our height to the height we want to be
		// Height is applied after the back offset so the offset does not change the blended
		// height.
		Vector3 position = transform.position;
		position.y = ourY;
		transform.position = position;
		
		// Look at the player - the lookAt will be up/down as we are higher than the player
		transform.LookAt (target);
	}
}

/*
 * While a SideBlock-tagged collider stays in this trigger, each frame lowers the y component of
 * the parent's local rotation quaternion at 2 per second.
 */
using UnityEngine;

[System.Serializable]
public class RightDetector : MonoBehaviour {
	void OnTriggerStay(Collider other){
		if(other.transform.tag=="SideBlock"){
			var newRotation = transform.parent.localRotation;
			newRotation.y = transform.parent.localRotation.y - 2 * Time.deltaTime;
			transform.parent.localRotation = newRotation;
		}
	}
}

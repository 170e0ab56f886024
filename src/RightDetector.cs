using UnityEngine;

[System.Serializable]
public class RightDetector : MonoBehaviour {
	void OnTriggerStay(Collider other){
		if(other.transform.tag=="SideBlock"){
			// Turns the opposite way to LeftDetector by lowering the quaternion y component.
			var posY = transform.parent.localRotation.y - 2  * Time.deltaTime;
			var newTransform = transform.parent.localRotation;
			newTransform.y = posY;
			transform.parent.localRotation = newTransform;
		}
	}
}

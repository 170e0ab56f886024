/*
 * When a RoadBlock-tagged collider enters this trigger, the parent is told to Stop, receiver
 * optional.
 */
using UnityEngine;
 
[System.Serializable]
public class FrontDetector : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.tag=="RoadBlock")
		this.transform.parent.SendMessage("Stop",SendMessageOptions.DontRequireReceiver);
	}
}

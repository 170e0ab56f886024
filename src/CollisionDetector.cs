/*
 * Sends Crash to any Player-tagged collider entering this trigger, receiver optional.
 */
using UnityEngine;
 
[System.Serializable]
public class CollisionDetector : MonoBehaviour {
	void OnTriggerEnter(Collider other){
		if(other.tag=="Player")
		other.SendMessage("Crash",SendMessageOptions.DontRequireReceiver);
	}
}

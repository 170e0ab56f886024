/*
 * Pickup that sends AddTime30 to the player on contact, then destroys its parent object.
 */
using UnityEngine;

[System.Serializable]
public class TimeAdd30 : MonoBehaviour {

	public virtual void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			other.SendMessage("AddTime30", SendMessageOptions.DontRequireReceiver);
			Destroy(transform.parent.gameObject);
		}
	}
}

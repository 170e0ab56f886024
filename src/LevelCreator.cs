/*
 * When the player enters this trigger, spawns a random segment Ydistance above and Zdistance ahead
 * of the parent position that Start stored in Controller, then destroys the trigger so it fires
 * once.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelCreator : MonoBehaviour {

	public GameObject[] level;
	public int levelQTY = 1;
	public GameObject player;
	public float Ydistance = 122;
	public float Zdistance = 122;

	void Start(){
		player = GameObject.Find("Player");
		Controller.levelPositionY = this.transform.parent.position.y;
		Controller.levelPositionZ = this.transform.parent.position.z;
	}

	void OnTriggerEnter (Collider other) {
		if (other.transform.tag == "Player") {		
			// Integer Random.Range excludes its max, so indices run 0 to levelQTY-1.
			GameObject segment = Instantiate(level[UnityEngine.Random.Range(0, levelQTY)]) as GameObject;
			var temp = segment.transform.position;
			temp.y = Controller.levelPositionY + Ydistance;
			segment.transform.position = temp;
			var temp2 = segment.transform.position;
			temp2.z = Controller.levelPositionZ + Zdistance;
			segment.transform.position = temp2;
		Destroy (this.gameObject);
		}
	}
}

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
			GameObject level1;
			// Picks one prefab from the first levelQTY entries; Random.Range on ints excludes the
			// max, so levelQTY must not exceed level.Length.
			level1 = Instantiate(level[UnityEngine.Random.Range(0, levelQTY)]) as GameObject;
			float Ypos;
			Ypos = Controller.levelPositionY + Ydistance;
				var temp = level1.transform.position;
				temp.y = Ypos;
				level1.transform.position = temp;
			float Zpos;
			// New segment sits Ydistance/Zdistance past the stored parent position, e.g. Z 0 plus
			// 122 gives 122.
			Zpos = Controller.levelPositionZ + Zdistance;
				var temp2 = level1.transform.position;
				temp2.z = Zpos;
				level1.transform.position = temp2;
		// Destroying the trigger makes it spawn only one segment per pass.
		Destroy (this.gameObject);
		}
	}
}

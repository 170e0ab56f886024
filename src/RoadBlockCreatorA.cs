using System;
using UnityEngine;

[Serializable]
public class RoadBlockCreatorA : MonoBehaviour {
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	public GameObject player;
	public bool canCreate;

	public RoadBlockCreatorA () {
		vehiclesQTY = 1;
		canCreate = true;
	}

	void Start () {
		player = GameObject.Find ("Player");
	}
	void Update () {
		bool vtrue = true;
		// Fires once when this creator is within 40 units ahead of the player or is behind it;
		// canCreate blocks repeats.
		if (!(this.transform.position.z > player.transform.position.z + 40) && canCreate == vtrue) {
			canCreate = false;
			// Writes "OK" to the console every time a vehicle spawns.
			print ("OK");
			Create ();
		}
	}
	void Create () {
		GameObject creator;
		// vehiclesQTY must not exceed vehicles.Length since the upper bound is exclusive.
		creator = Instantiate(vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]) as GameObject;
		float Xpos;
		Xpos = this.transform.position.x;
			var temp = creator.transform.position;
			temp.x = Xpos;
			creator.transform.position = temp;
		float Ypos;
		Ypos = this.transform.position.y;
			var temp1 = creator.transform.position;
			temp1.y = Ypos;
			creator.transform.position = temp1;
		float Zpos;
		Zpos = this.transform.position.z;
			var temp2 = creator.transform.position;
			temp2.z = Zpos;
			creator.transform.position = temp2;
		// The creator removes itself after a single spawn.
		Destroy (this.gameObject);
	}
}

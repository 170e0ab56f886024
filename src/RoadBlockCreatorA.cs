/*
 * Each frame, once this object's z is no more than 40 beyond the player's, spawns one random
 * vehicle at this object's position and then destroys itself.
 */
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
		// canCreate is cleared first, so the spawn happens at most once before Destroy takes
		// effect.
		if (!(this.transform.position.z > player.transform.position.z + 40) && canCreate) {
			canCreate = false;
			print ("OK");
			Create ();
		}
	}
	void Create () {
		// Indices run 0 to vehiclesQTY-1.
		GameObject vehicle = Instantiate(vehicles[UnityEngine.Random.Range(0, vehiclesQTY)]) as GameObject;
		var temp = vehicle.transform.position;
		temp.x = this.transform.position.x;
		vehicle.transform.position = temp;
		var temp1 = vehicle.transform.position;
		temp1.y = this.transform.position.y;
		vehicle.transform.position = temp1;
		var temp2 = vehicle.transform.position;
		temp2.z = this.transform.position.z;
		vehicle.transform.position = temp2;
		Destroy (this.gameObject);
	}
}

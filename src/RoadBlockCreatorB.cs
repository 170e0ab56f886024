using System;
using UnityEngine;

[Serializable]
public class RoadBlockCreatorB : MonoBehaviour {
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	public GameObject player;
	public bool canCreate;

	public RoadBlockCreatorB () {
		vehiclesQTY = 1;
		canCreate = true;
	}

	void Start () {
		player = GameObject.Find ("Player");
	}
	void Update () {
		bool vtrue = true;
		// Same as creator A but triggers 80 units ahead, giving more warning.
		if (!(this.transform.position.z > player.transform.position.z + 80) && canCreate == vtrue) {
			canCreate = false;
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
		float yAngle;
		// Copying the creator's yaw lets the vehicle face the other way to model oncoming traffic.
		yAngle = this.transform.eulerAngles.y;
			var temp3 = creator.transform.eulerAngles;
			temp3.y = yAngle;
			creator.transform.eulerAngles = temp3;
		Destroy (this.gameObject);
	}
}

/*
 * Once at start, may place one vehicle at random, drawn from the first vehiclesQTY prefabs, at
 * this spawner's position, only while Controller.canPlay is true.
 */
using UnityEngine;
 
[System.Serializable]
public class VehicleCrossingEmitter : MonoBehaviour {
	
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
	
	public float position01;
	public float position02;
	public float position03;

	void Start () {
		Emitter();
	}
	
	void Emitter () {
	// Random.Range(1, 4) gives 1, 2 or 3, and only 1 passes, so about one start in three spawns.
	if(Random.Range(1, 4) < 2 && Controller.canPlay == true){	
		// The index runs from 0 to vehiclesQTY minus 1.
		GameObject InstVehicles  = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
		Vector3 newPosition = InstVehicles.transform.position;
		newPosition.x = this.transform.position.x;
		InstVehicles.transform.position = newPosition;
		newPosition = InstVehicles.transform.position;
		newPosition.y = this.transform.position.y;
		InstVehicles.transform.position = newPosition;
		newPosition = InstVehicles.transform.position;
		newPosition.z = this.transform.position.z;
		InstVehicles.transform.position = newPosition;
	}
	}
	
}

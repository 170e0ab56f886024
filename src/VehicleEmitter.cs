/*
 * 0.2 s after start, spawns one vehicle chosen at random from the first vehiclesQTY prefabs at
 * this spawner's position.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class VehicleEmitter : MonoBehaviour {
	
	public GameObject[] vehicles;
	public int vehiclesQTY = 1;
 
	IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		// vehiclesQTY must not exceed the array length, since the index runs up to vehiclesQTY
		// minus 1.
		GameObject InstVehicles  = (GameObject)Instantiate(vehicles[Random.Range(0,vehiclesQTY)]);
		Vector3 newPosition = InstVehicles.transform.position;
		newPosition.x = this.transform.position.x;
		InstVehicles.transform.position = newPosition;
		newPosition = InstVehicles.transform.position;
		// The spawned vehicle is raised half a unit above the spawner.
		newPosition.y = this.transform.position.y+0.5f;
		InstVehicles.transform.position = newPosition;
		newPosition = InstVehicles.transform.position;
		newPosition.z = this.transform.position.z;
		InstVehicles.transform.position = newPosition;
	}
	
}

/*
 * Moves a vehicle across the road: at start it jumps to startPosition on x and takes a random
 * speed, then it slides right when from is Left, otherwise left.
 */
using UnityEngine;
 
[System.Serializable]
public class VehicleCrossing : MonoBehaviour {
	private int speed = 2;
	public GameObject player;
	public string from = "Left";
	public float startPosition = 1;

	void Start () {
		player = GameObject.Find("Player");
		
		
		var newPosition = transform.position;
		newPosition.x = startPosition;
		transform.position = newPosition;
		
		// The upper bound is excluded, so speed is 2 to 5 units per second.
		speed = Random.Range(2, 6);
	}
	
	void Update () {
		if(from == "Left"){
			// Moves only while its z is less than 32 units ahead of the player.
			if(!(transform.position.z >= player.transform.position.z + 32)){
				print("Ok");
				
				var newPosition = transform.position;
				newPosition.x = transform.position.x + speed  * Time.deltaTime;
				transform.position = newPosition;
			}
		}else{
			if(!(transform.position.z >= player.transform.position.z + 32)){
				print("Ok");
				
				var newPosition = transform.position;
				newPosition.x = transform.position.x - speed * Time.deltaTime;
				transform.position = newPosition;
			}
		}
	}
}

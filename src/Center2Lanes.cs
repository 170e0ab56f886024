/*
 * Once at start, moves the object to one of two set x positions at random, keeping its y and z.
 */
using UnityEngine;
 
[System.Serializable]
public class Center2Lanes : MonoBehaviour {
	public float position01;
	public float position02;
	
	void Start () {
		// Integer Random.Range excludes its upper bound, so this yields only 1 or 2.
		int xRange = Random.Range(1, 3);
		
		if(xRange==1){
			var newPosition = transform.position;
			newPosition.x = position01;
			transform.position = newPosition;
		}
		if(xRange==2){
			var newPosition = transform.position;
			newPosition.x = position02;
			transform.position = newPosition;
		}	
	}
}

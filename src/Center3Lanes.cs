/*
 * Once at start, puts the object at position01 or position02 on x, picked at random, leaving y and
 * z as they were.
 */
using UnityEngine;
 
[System.Serializable]
public class Center3Lanes : MonoBehaviour {
	public float position01;
	public float position02;
	
	void Start () {
		// The upper bound is excluded, so xRange is 1 or 2.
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

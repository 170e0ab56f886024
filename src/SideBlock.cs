/*
 * After 0.2 s, finds the object named Player and from then on copies its y and z each frame,
 * keeping its own x.
 */
using System.Collections;
using UnityEngine;
 
[System.Serializable]
public class SideBlock : MonoBehaviour {

	public GameObject player;
	public bool start;
	
	IEnumerator Start () {
		yield return new WaitForSeconds(0.2f);
		start = true;
		player = GameObject.Find("Player");
	}
	
	void Update(){
		// Nothing moves until Start has set the flag and looked up player.
		if(start == true){
			var newPositionY = transform.position;
			newPositionY.y = player.transform.position.y;
			transform.position = newPositionY;
			
			var newPositionZ = transform.position;
			newPositionZ.z = player.transform.position.z;
			transform.position = newPositionZ;	
		}
	}
}

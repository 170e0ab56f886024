/*
 * Spawns road blocks in a loop: Start waits, Restart moves the spawner to one of three lane x
 * positions and calls Emitter after 0.1 s, and Emitter drops a random block there and starts Start
 * again.
 */
using UnityEngine;
using System.Collections;
 
[System.Serializable]
public class RoadBlocksCreator : MonoBehaviour {
	
	public GameObject[] roadBlocks;
	public int roadBlocksQTY = 1;
	public float interval = 1;
	public float intervalA = 1;
	public float intervalB = 1;
	public float laneChange;
	
	public float position01;
	public float position02;
	public float position03;
	
	public bool canCreate;
 
	IEnumerator Start () {
		// Only a pass that begins with canCreate false adds one extra second, and it then sets
		// canCreate, so later cycles skip this wait.
		if(canCreate==false){
			yield return new WaitForSeconds(1);
			canCreate = true;
		}
		// A cycle lasts intervalA plus 0.1 s; at Controller.x 4 that is 0.85 + 0.1, so one block
		// every 0.95 s.
		yield return new WaitForSeconds(intervalA);
		StartCoroutine(Restart());
		GameObject.Find("Controller").SendMessage("PitchAdd",SendMessageOptions.DontRequireReceiver);
	}
	
	void Emitter(){
		
		// The upper bound is excluded, so roadBlocksQTY must not exceed the array length.
		GameObject InstRoadBlocks  = (GameObject)Instantiate(roadBlocks[Random.Range(0,roadBlocksQTY)]);
		Vector3 newPosition = InstRoadBlocks.transform.position;
		newPosition.x = this.transform.position.x;
		InstRoadBlocks.transform.position = newPosition;
		newPosition = InstRoadBlocks.transform.position;
		newPosition.y = this.transform.position.y+0.5f;
		InstRoadBlocks.transform.position = newPosition;
		newPosition = InstRoadBlocks.transform.position;
		newPosition.z = this.transform.position.z;
		InstRoadBlocks.transform.position = newPosition;
		
		StartCoroutine(Start ());
	}
	
	IEnumerator Restart() {
		int xRange = Random.Range(1, 4);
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
		if(xRange==3){
			var newPosition = transform.position;
			newPosition.x = position03;
			transform.position = newPosition;
		}
		yield return new WaitForSeconds(0.1f);
		Emitter();
	}
	
	void Update(){
		// Levels 1 to 10 cut the wait by 0.05 each, down to 0.55; other values keep the last wait.
		if(Controller.x==1) intervalA = 1;
		if(Controller.x==2) intervalA = 0.95f;
		if(Controller.x==3) intervalA = 0.9f;
		if(Controller.x==4) intervalA = 0.85f;
		if(Controller.x==5) intervalA = 0.8f;
		if(Controller.x==6) intervalA = 0.75f;
		if(Controller.x==7) intervalA = 0.7f;
		if(Controller.x==8) intervalA = 0.65f;
		if(Controller.x==9) intervalA = 0.6f;
		if(Controller.x==10) intervalA = 0.55f;
	}
}

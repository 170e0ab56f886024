/*
 * Spawns road blocks in an endless chain: Start waits a random time between intervalA and
 * intervalB, Restart moves this object to one of four lane x positions and waits 0.1 seconds, and
 * Emitter spawns a random prefab there before starting Start again.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class ObjectsCreator : MonoBehaviour {
	public GameObject[] roadBlocks;
	public int roadBlocksQTY = 1;
	public float interval = 1;
	public float intervalA = 1;
	public float intervalB = 1;
	public float laneChange;
	public float position01;
	public float position02;
	public float position03;
	public float position04;

	public ObjectsCreator () {
		interval = 1;
		roadBlocksQTY = 1;
		intervalA = 1;
		intervalB = 1;
	}

	IEnumerator Start () {
		// Float Range includes both ends, so the defaults of 1 and 1 give a 1 second wait.
		interval = UnityEngine.Random.Range (intervalA, intervalB);
		yield return new WaitForSeconds (interval);
		StartCoroutine (Restart ());
	}
	void Emitter () {
		// Integer Range excludes roadBlocksQTY, so indices run 0 to roadBlocksQTY-1.
		GameObject roadBlock = Instantiate(roadBlocks[UnityEngine.Random.Range(0, roadBlocksQTY)]) as GameObject;
		var temp = roadBlock.transform.position;
		temp.x = this.transform.position.x;
		roadBlock.transform.position = temp;
		var temp1 = roadBlock.transform.position;
		// The block is raised half a unit above the creator.
		temp1.y = this.transform.position.y + 0.5f;
		roadBlock.transform.position = temp1;
		var temp2 = roadBlock.transform.position;
		temp2.z = this.transform.position.z;
		roadBlock.transform.position = temp2;
		StartCoroutine (Start ());
	}
	IEnumerator Restart () {
		// Range(1, 5) returns 1 to 4, so each lane is equally likely.
		int xRange = UnityEngine.Random.Range (1, 5);
		if (xRange == 1) {
			var temp = transform.position;
			temp.x = position01;
			transform.position = temp;
		}
		if (xRange == 2) {
			var temp = transform.position;
			temp.x = position02;
			transform.position = temp;
		}
		if (xRange == 3) {
			var temp = transform.position;
			temp.x = position03;
			transform.position = temp;
		}
		if (xRange == 4) {
			var temp = transform.position;
			temp.x = position04;
			transform.position = temp;
		}
		yield return new WaitForSeconds (0.1f);
		Emitter ();
	}
}

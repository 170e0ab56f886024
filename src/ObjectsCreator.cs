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

	/// <summary>
	/// The wait is random between intervalA and intervalB; equal values give a fixed delay.
	/// </summary>
	IEnumerator Start () {
		interval = UnityEngine.Random.Range (intervalA, intervalB);
		yield return new WaitForSeconds (interval);
		// Start, Restart and Emitter call each other in a loop, so spawning continues for as long
		// as this object lives.
		StartCoroutine (Restart ());
	}
	void Emitter () {
		GameObject roadBlock;
		// roadBlocksQTY must not exceed roadBlocks.Length since the upper bound is exclusive.
		roadBlock = Instantiate(roadBlocks[UnityEngine.Random.Range(0, roadBlocksQTY)]) as GameObject;
		float Xpos;
		Xpos = this.transform.position.x;
		var temp = roadBlock.transform.position;
		temp.x = Xpos;
		roadBlock.transform.position = temp;
		float Ypos;
		// Raised half a unit above the emitter.
		Ypos = this.transform.position.y + 0.5f;
		var temp1 = roadBlock.transform.position;
		temp1.y = Ypos;
		roadBlock.transform.position = temp1;
		float Zpos;
		Zpos = this.transform.position.z;
		var temp2 = roadBlock.transform.position;
		temp2.z = Zpos;
		roadBlock.transform.position = temp2;
		StartCoroutine (Start ());
	}
	IEnumerator Restart () {
		// Integer Random.Range excludes 5, so xRange is 1 to 4 and always matches one lane.
		int xRange = UnityEngine.Random.Range (1, 5);
		if (xRange == 1) {
			float Xpos;
			Xpos = position01;
			var temp = transform.position;
			temp.x = Xpos;
			transform.position = temp;
		}
		if (xRange == 2) {
			float Xpos;
			Xpos = position02;
			var temp = transform.position;
			temp.x = Xpos;
			transform.position = temp;
		}
		if (xRange == 3) {
			float Xpos;
			Xpos = position03;
			var temp = transform.position;
			temp.x = Xpos;
			transform.position = temp;
		}
		if (xRange == 4) {
			float Xpos;
			Xpos = position04;
			var temp = transform.position;
			temp.x = Xpos;
			transform.position = temp;
		}
		// The short pause after moving lanes comes before the obstacle is emitted.
		yield return new WaitForSeconds (0.1f);
		Emitter ();
	}
}

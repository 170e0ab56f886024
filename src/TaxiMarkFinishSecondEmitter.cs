/*
 * Renames itself so TaxiMarkFinish can find and destroy it by name. Whenever the player passes
 * through, it spawns a new finish marker 40 units ahead of the player along z.
 */
using UnityEngine;

[System.Serializable]
public class TaxiMarkFinishSecondEmitter : MonoBehaviour {

	public GameObject taxiMarkFinish;
	public GameObject player;

	// Use this for initialization
	public virtual void Start () {
		gameObject.name = "TaxiMarkFinishSecondEmitter";
		player = GameObject.Find("Player");
	}

	public virtual void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			GameObject go = (GameObject)Instantiate(taxiMarkFinish);
			// position 
			Vector3 pos = go.transform.position;
			pos.z = player.transform.position.z + 40;
			go.transform.position = pos;
		}
	}
}

/*
 * Keeps this object a fixed distance ahead of the object named Player along z every frame, leaving
 * its own x and y unchanged.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class BackGroundCity : MonoBehaviour {
	public GameObject player = null;
	public float distanceFromPlayer = 10;
	
	virtual public void Start () {
		player = GameObject.Find ("Player");
	}
	
	virtual public void Update () {
		transform.position = new Vector3 (transform.position.x, transform.position.y, player.transform.position.z + distanceFromPlayer);
	}
	
	virtual public void Main() {
	}
}

/*
 * Destroys this object once it is SurpassDistance units behind the Player in z; with the default 5
 * and the player at z 100, it goes at z 95 or less.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class DestroyAfterSurpass : MonoBehaviour {
	public Transform player;
	public int SurpassDistance;
	
	public DestroyAfterSurpass () {
		SurpassDistance = 5;
	}
	
	virtual public void Start () {
		player = GameObject.Find ("Player").transform;
	}
	
	virtual public void Update () {
		if (transform.position.z <= player.transform.position.z - SurpassDistance) {
			Destroy (gameObject);
		}
	}
	
	virtual public void Main() {
	}
}

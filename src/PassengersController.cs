/*
 * Start finds the camera point, player car and first passenger creator by name; each coroutine
 * then sends Stopped to the camera point, asks the creator to create or remove a passenger, and
 * after 0.6 seconds plays the car's default animation.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class PassengersController : MonoBehaviour {
	public bool canCreatePassenger = true;
	public static int passengersGroup = 1;
	public GameObject cameraPoint;
	public GameObject playerCar;
	public GameObject passenger01Creator;

	void Start () {
		cameraPoint = GameObject.Find ("CameraPoint");
		playerCar = GameObject.Find ("PlayerCar");
		passenger01Creator = GameObject.Find ("PassengerCreator01");
	}
	IEnumerator PassengerGetIn () {
		// DontRequireReceiver means no error is raised if nothing handles the message.
		cameraPoint.SendMessage("Stopped", SendMessageOptions.DontRequireReceiver);
		passenger01Creator.SendMessage("CreatePassenger", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds (0.6f);
		playerCar.animation.Play ();
	}
	IEnumerator PassengerGetOut () {
		cameraPoint.SendMessage("Stopped", SendMessageOptions.DontRequireReceiver);
		passenger01Creator.SendMessage("RemovePassenger", SendMessageOptions.DontRequireReceiver);
		yield return new WaitForSeconds (0.6f);
		playerCar.animation.Play ();
	}
}

/*
 * On-screen accelerator pedal. While the mouse button is held over this GUI texture, it switches
 * Controller.turbo on, but only below speed 110. Once the press ends or leaves the texture, it
 * switches turbo off.
 */
using UnityEngine;

[System.Serializable]
public class PedalAccelerate : MonoBehaviour {

    public GameObject CameraPoint;
	public bool accelerate;
	public GameObject playerCar;
	public GameObject accelerationScore;

	public virtual void Start () {
        accelerationScore = GameObject.Find("AccelerationScore");
        playerCar = GameObject.Find("PlayerCar");
	}

	// Update is called once per frame
	public virtual void Update () {
		if (Input.GetMouseButton(0) && guiTexture.HitTest(Input.mousePosition)) {
			if (!Controller.turbo && Controller.speed < 110)
				Controller.turbo = true;
		}
		else if (Controller.turbo)
				Controller.turbo = false;
	}
}

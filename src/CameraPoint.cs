/*
 * Plays camera animation clips on request and, each frame, eases this object's local z toward
 * -0.34 while turbo is on and back toward 0 when it is off.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CameraPoint : MonoBehaviour {
	public AnimationClip turbo;
	public AnimationClip turboFinished;
	public AnimationClip stopped;
	public AnimationClip crashed;
	
	virtual public void Turbo () {
		animation.Play (turbo.name);
	}
	
	virtual public void TurboFinished () {
		animation.Play (turboFinished.name);
	}
	
	virtual public void Stopped () {
		animation.Play (stopped.name);
	}
	
	virtual public void Crashed () {
		animation.Play ();
	}
	
	virtual public void Update () {
		if (Controller.turbo) {
			if (transform.localPosition.z > -0.34f) {
				Vector3 position = transform.localPosition;
				// Moves half a unit per second, so at 60 frames per second one frame shifts z by
				// about 0.0083; the last step can pass the bound by up to one frame's move.
				position.z = transform.localPosition.z - 1 * Time.deltaTime / 2;
				transform.localPosition = position;
				return;
			}
		}
		if (!Controller.turbo) {
			if (transform.localPosition.z < 0) {
				Vector3 position = transform.localPosition;
				position.z = transform.localPosition.z + 1 * Time.deltaTime / 2;
				transform.localPosition = position;
				return;
			}
		}
	}
	
	virtual public void Main() {
	}
}

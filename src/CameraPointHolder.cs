/*
 * Detaches this object from its parent when CameraCrashed is received, so it stops following that
 * parent.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class CameraPointHolder : MonoBehaviour {
	virtual public void CameraCrashed () {
		transform.parent = null;
	}
	
	virtual public void Main() {
	}
}

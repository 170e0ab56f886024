/*
 * Copies the shared Controller.time value into this object's GUI text every frame.
 */
using UnityEngine;

[System.Serializable]
public class TimerController : MonoBehaviour {

	// Update is called once per frame
	public virtual void Update () {
		guiText.text = Controller.time.ToString();
	}

	public virtual void AddTime30 () {
		Controller.time += 30;
	}
}

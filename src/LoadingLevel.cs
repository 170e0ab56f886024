using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LoadingLevel : MonoBehaviour {
	public LoadingLevel () {

	}
	/// <summary>
	/// Leaves the loading screen up for 3 seconds, as the boot does for the menu, then starts the run.
	/// </summary>
	IEnumerator Start () {
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("GamePlay");
	}
	void Update () {
		// The "0" prefix gives two digits only for levels 0 to 9.
		guiText.text = "0" + Controller.level;
	}
}

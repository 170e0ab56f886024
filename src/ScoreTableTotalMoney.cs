/*
 * Shows the total money saved across runs every frame, after a dollar sign.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableTotalMoney : MonoBehaviour {
	virtual public void Update () {
		guiText.text = "$ " + Controller.totalMoney.ToString ();
	}
	
	virtual public void Main() {
	}
}

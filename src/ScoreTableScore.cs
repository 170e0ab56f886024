/*
 * Shows the current run's money every frame, after a dollar sign.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableScore : MonoBehaviour {
	virtual public void Start () {
	}
	
	virtual public void Update () {
		guiText.text = "$ " + Controller.money.ToString ();
	}
	
	virtual public void Main() {
	}
}

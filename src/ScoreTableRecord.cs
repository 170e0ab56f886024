using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class ScoreTableRecord : MonoBehaviour {
	virtual public void Start () {
	}
	
	virtual public void Update () {
		// Redrawn every frame so a record changed elsewhere appears at once.
		guiText.text = "$ " + Controller.record.ToString ();
	}
	
	virtual public void UpdateRecord () {
	}
	
	virtual public void Main() {
	}
}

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
	
	/// <summary>
	/// Sent by the player when it spawns this table after a crash.
	/// </summary>
	virtual public void Crashed () {
		UpdateRecord ();
	}
	
	/// <summary>
	/// The run's money becomes the record when it beats it and is added to the total; record, total
	/// money and the reached level are saved for the next boot.
	/// </summary>
	virtual public void UpdateRecord () {
		if (Controller.money > Controller.record) {
			Controller.record = Controller.money;
		}
		Controller.totalMoney += Controller.money;
		PlayerPrefs.SetInt ("Record", Controller.record);
		PlayerPrefs.SetInt ("TotalMoney", Controller.totalMoney);
		PlayerPrefs.SetInt ("Level", Controller.level);
	}
	
	virtual public void Main() {
	}
}

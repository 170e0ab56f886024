/*
 * Sets Controller.objective from Controller.level (4000, 8000, 12000 or 20000 for levels 1 to 4)
 * and shows it in thousands; other levels keep 10 and leave the objective unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadingObjective : MonoBehaviour {
	public float objectiveShow = 10;

	public LoadingObjective () {
		objectiveShow = 10;
	}

	void Start () {
		if (Controller.level == 1) {
			objectiveShow = 4;
			Controller.objective = 4000;
		}
		if (Controller.level == 2) {
			objectiveShow = 8;
			Controller.objective = 8000;
		}
		if (Controller.level == 3) {
			objectiveShow = 12;
			Controller.objective = 12000;
		}
		if (Controller.level == 4) {
			objectiveShow = 20;
			Controller.objective = 20000;
		}
	}
	void Update () {
		// Format f3 gives three decimals, so level 2 shows 8.000.
		guiText.text = "$ " + objectiveShow.ToString("f3") + " pts";
	}
}

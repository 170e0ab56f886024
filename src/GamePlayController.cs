/*
 * Resets the shared Controller state at the start of a play scene, including speed limits,
 * distance, money, crash, passenger, pause and magnet flags and the score table flag. It also
 * preloads an interstitial ad and resets the music pitch.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class GamePlayController : MonoBehaviour {
	public static bool scoreTable;
	public int level;
	public int range;
	
	public GamePlayController () {
		level = 1;
		range = 1;
	}
	
	virtual public void Start () {
		AdmobAd.Instance().LoadInterstitialAd(true);
		Controller.x = 1;
		Controller.maxSpeedNoTurbo = 100;
		Controller.maxSpeedWithTurbo = 120;
		Controller.distance = 0;
		Controller.money = 0;
		Controller.crashed = false;
		Controller.gettingPassenger = false;
		GamePlayController.scoreTable = false;
		TaxiMarkCreator.onDuty = false;
		Controller.canPlay = true;
		// Pitch sets the music pitch back to 1, undoing the PitchAdd raises from the previous run.
		GameObject.Find ("Controller").SendMessage ("Pitch", SendMessageOptions.DontRequireReceiver);
		Controller.isPaused = false;
		Controller.distance = 0;
		Controller.money = 0;
		Controller.total = 0;
		Controller.times = 1;
		Controller.magnet = false;
	}
	
	virtual public void Main() {
	}
}

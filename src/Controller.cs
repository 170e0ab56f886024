/*
 * Holds the game's shared state in static fields that the other scripts read and write, and runs
 * the boot sequence. Start initializes the ad SDK, restores total money, music, record and level
 * from PlayerPrefs, keeps this object across scenes, sets display options, then waits three
 * seconds and loads MenuMain. Its audio source carries the music, whose pitch other scripts reset
 * with Pitch and raise with PitchAdd.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class Controller : MonoBehaviour {
	public static bool isPaused;
	public static bool canPlay;
	public static int times = 1;
	public static float maxSpeed = 100;
	public static int x = 1;
	public static int ItemSelected = 1;
	public static int level = 1;
	public static float maxSpeedNoTurbo = 200;
	public static float maxSpeedWithTurbo = 200;
	public static float time = 60f;
	public static float speed = 200f;
	public static bool lowFuel;
	public static bool isJumping;
	public static bool isCrouch;
	public static bool fuel = true;
	public static bool magnet;
	public static string color = "Orange";
	public static bool showButtons = true;
	public static bool ShowingMessage;
	public static int ad = 1;
	public static int player = 1;
	public static int location = 1;
	public static float objective = 10f;
	public static bool canShowButtons = true;
	public static bool Item02isLocked = true;
	public static bool Item03isLocked = true;
	public static bool Item04isLocked = true;
	public static bool gettingPassenger;
	public static int passenger;
	public static float passenger01;
	public static float passenger02;
	public static float passenger03;
	public static int location02Price = 10000;
	public static int location03Price = 20000;
	public static int location04Price = 30000;
	public static bool turbo;
	public static bool crashed;
	public static bool timesUp;
	public static int player01 = 1;
	public static int player02 = 1;
	public static int player02Price = 10000;
	public static int player03Price = 20000;
	public static int player04Price = 30000;
	public static int player05Price = 40000;
	public static int player06Price = 50000;
	public static float levelPositionY;
	public static float levelPositionZ;
	/// <summary>
	/// Volume step from 0 to 5, turned into a listener volume from 0 to 1 by
	/// ButtonVolumeController.
	/// </summary>
	public static int volume = 5;
	public static int location02 = 0;
	public static int location03 = 0;
	public static int location04 = 0;
	public static float distance;
	public static int money;
	public static float turboMoney;
	public static int total;
	public static int record;
	public static int totalMoney;
	/// <summary>
	/// 0 means music on and 1 means off, as ButtonMusic toggles it; Start restores the saved value.
	/// </summary>
	public static int music;
	public static bool mouse;
	public static int showAd = 1;
	
	virtual public IEnumerator Start () {
		AppLovin.InitializeSdk();
		AppLovin.LoadRewardedInterstitial();
		
		totalMoney = PlayerPrefs.GetInt ("TotalMoney");
		music = PlayerPrefs.GetInt ("Music");
		record = PlayerPrefs.GetInt ("Record");
		level = PlayerPrefs.GetInt ("Level");
		// A level that was never saved reads as 0, so a first launch starts at level 1.
		if (level == 0) {
			level = 1;
		}
		// Keeps this object, with its music, alive through the MenuMain load below.
		DontDestroyOnLoad (transform.gameObject);
		
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Screen.SetResolution(480, 800, true);
		Application.targetFrameRate = 800;
		record = PlayerPrefs.GetInt ("Record");
		yield return new WaitForSeconds (3);
		Application.LoadLevel ("MenuMain");
	}
	
	virtual public void Pitch () {
		audio.pitch = 1;
	}
	
	virtual public void PitchAdd () {
		// Each call adds 0.0004, so 500 city sections raise the pitch from 1 to 1.2.
		audio.pitch = audio.pitch + 0.0004f;
	}
	
	/// <summary>
	/// Must be run as a coroutine; it returns to MenuMain two seconds after starting.
	/// </summary>
	virtual public IEnumerator GameEnd () {
		yield return new WaitForSeconds (2);
		Application.LoadLevel ("MenuMain");
	}
	
	virtual public void Main() {
	}
}

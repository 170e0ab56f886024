/*
 * Shows frames per second in its GUIText, averaging the per-frame rate over each update interval.
 */
using System;
using UnityEngine;
using Boo.Lang;

[Serializable]
public class FPSshow : MonoBehaviour {
	public float updateInterval;
	private float accum;
	private int frames;
	private float timeleft;
	
	public FPSshow () {
		updateInterval = 0.5f;
	}
	
	virtual public void Start () {
		// Turns itself off when no GUIText is attached, so Update never runs without one.
		if (!guiText) {
			print ("FramesPerSecond needs a GUIText component!");
			enabled = false;
			return;
		}
		timeleft = updateInterval;
	}
	
	virtual public void Update () {
		timeleft = timeleft - Time.deltaTime;
		// At time scale 1 and 20 ms per frame, each frame adds 50; the text shows the mean once
		// the interval runs out.
		accum = accum + Time.timeScale / Time.deltaTime;
		++frames;
		if (timeleft > 0.0) {
			return;
		}
		guiText.text = string.Empty + (accum / frames).ToString("f2");
		timeleft = updateInterval;
		accum = 0;
		frames = 0;
	}
	
	virtual public void Main() {
	}
}

/*
 * Averages time-scaled frame rates over half-second windows into a static rate, derives a speed
 * factor from it each frame, and sets the location status on start.
 */
using UnityEngine;
using System.Net.Sockets;

public class Framerate : MonoBehaviour {
	
	public GUISkin guiSkin;
	
	private int generalScore;
	
	private float updateInterval = 0.5f;
	
	private float accum;
	
	private float frames;
	
	private float timeleft;
	
	public static float frameRate;
	public static float frameRateUpdated;
	
	private float uno;
	private float dos;
	
	private int totalPlays;

	private void Start () {
		Loader.locationStatus = "Location";
	}
	
	private void Update () {
		
		timeleft -= Time.deltaTime;
		// Each frame adds its own rate, so accum divided by frames is the mean rate in the current
		// window.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
	
		if (timeleft <= 0.0) {
		
			frameRate = accum / frames;
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}

	// A rate of 60 gives 0.5, and a rate of 30 gives 1.0.
	frameRateUpdated = 1.5f - (frameRate / 60);
				
	}
	private void OnGUI() {
		
		GUI.Label(new Rect(20f, 20f, 800f, 800f), " ");
		
	}
}

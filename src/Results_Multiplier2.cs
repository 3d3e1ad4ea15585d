/*
 * Watches a static flag each frame and, once the game raises it, shows the multiplier as "X" plus
 * a whole number and requests the sparkle effect.
 */
using UnityEngine;
using System.Net.Sockets;

public class Results_Multiplier2 : MonoBehaviour {

	private tk2dTextMesh textMesh;

	public Results_Multiplier2() {
	}

	private void Start() {
		textMesh = base.GetComponent<tk2dTextMesh>();
	}

	private void Update() {

		if (GameControl.checkForMultiplier2) {
			GameControl.multiplierSparkles = true;
			textMesh.text = "X" + GameControl.multiplier.ToString("f0");
			textMesh.Commit();
			// Clearing the flag makes this a one-shot until the game raises it again.
			GameControl.checkForMultiplier2 = false;
		}
	}

}

/*
 * Moves every object tagged SuperLine upward each frame and wraps any that pass the top limit back
 * to the bottom at a random x. Awake gathers the lines, Start picks limits by device version and
 * scatters them, and the object destroys itself once the static destroy flag is set.
 */
using UnityEngine;

public class SuperMask : MonoBehaviour {

	// Variables
	public static bool destroy;
	private GameObject[] Lines;
	private float lineLimitX;
	private float lineMinLimitY;
	private float lineUpLimitY;
	private float velocity;

	void Awake() {
		// Gathered once, so lines tagged later are never moved.
		Lines = GameObject.FindGameObjectsWithTag("SuperLine");
	}

	// Use this for initialization
	void Start () {
		// Initialize Variables
		destroy = false;
		
		// Los Limites estan dependiendo la resolucion
		if (GameControl.deviceVersion == 0) {
			lineLimitX = 0.75f;
			lineMinLimitY = 1f;
			velocity = 0.25f;
		}
		else if (GameControl.deviceVersion == 1) {
			lineLimitX = 1.5f;
			lineMinLimitY = 2f;
			velocity = 0.5f;
			
			if(GameControl.deviceVersion5)
				lineLimitX = 5.2f;
		}
		else if (GameControl.deviceVersion == 2) {
			lineLimitX = 1.5f;
			lineMinLimitY = 2f;
			velocity = 0.5f;
		}
		else if (GameControl.deviceVersion == 3) {
			lineLimitX = 3f;
			lineMinLimitY = 4f;
			velocity = 1f;
		}

		foreach (GameObject Line in Lines) {
			Line.transform.position = new Vector3(Random.Range(-lineLimitX,lineLimitX), Random.Range(-lineMinLimitY,lineMinLimitY), -0.4f);
		}
	}
	
	// Update is called once per frame
	void Update () {
		foreach (GameObject Line in Lines) {
			// Fixed step per frame; with velocity 0.5 and limit 2, a line at -2 passes 2 after 9
			// frames.
			Line.transform.Translate(0, velocity, 0);
			if(Line.transform.position.y > lineMinLimitY)
				Line.transform.position = new Vector3(Random.Range(-lineLimitX,lineLimitX), -lineMinLimitY, -0.4f);
		}

		// Destroy Mask to return to the colors' background
		if (destroy) {
			Destroy(this.gameObject);
		}
	}
}

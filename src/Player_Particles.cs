using UnityEngine;

public class Player_Particles : MonoBehaviour {

	// Variables
	private tk2dAnimatedSprite animSprite;
	private Vector3 initialPos;
	public static bool resetParticles;

	// Use this for initialization
	void Start () {
		// Get Sprite Animator
		animSprite = GetComponent<tk2dAnimatedSprite>();

		// Get initial position
		initialPos = transform.position;

		// Initialize variables
		resetParticles = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Check PowerUp: Lucky
		if (GameControl.powerUpLucky) {
			// Move particles to player location
			transform.position = new Vector3(GameControl.playerPos.x, GameControl.playerPos.y + 0.2f, GameControl.playerPos.z + 0.1f);

			// Lucky Check
			if (GameControl.visualFXParticles) {
				animSprite.color = GameControl.colorLucky;
				animSprite.Play ("John_Particles_Lucky");
				GameControl.visualFXParticles = false;
			}
		} 
		// Check PowerUp: Cannon
		else if (GameControl.powerUpCannon) {
			// Move particles to player location
			transform.position = new Vector3(GameControl.playerPos.x, GameControl.playerPos.y + 0.15f, GameControl.playerPos.z + 0.1f);

			// Cannon Check
			if (GameControl.visualFXParticles) {
				animSprite.color = Color.white;
				animSprite.Play ("John_Particles_Cannon");
				GameControl.visualFXParticles = false;
			}
		}
		// Check PowerUp: Magnet
		else if (GameControl.powerUpMagnet) {
			// Move particles to player location
			transform.position = new Vector3(GameControl.playerPos.x, GameControl.playerPos.y - 0.05f, GameControl.playerPos.z + 0.1f);
			
			// Magnet Check
			if (GameControl.visualFXParticles) {
				animSprite.color = GameControl.colorMagnet;
				animSprite.Play ("John_Particles_Magnet");
				iTween.ScaleTo(gameObject,iTween.Hash("x", 2, "y", 2, "loopType", "pingPong", "time", 1, "easetype", "easeInOutQuad"));
				GameControl.visualFXParticles = false;
			}
		}
		// Check Reset for Particles
		else if (resetParticles) {
			transform.position = initialPos;
			animSprite.Stop ();

			iTween.ScaleTo(gameObject,iTween.Hash("x", 1, "y", 1));

			resetParticles = false;
		}
	}
}

/*
 * Falling confetti that picks a random tint and fall speed in Start, then moves a little each
 * unpaused frame, swaying around its starting x while dropping faster over time. It removes itself
 * once off screen.
 */
using UnityEngine;

public class CelebrationConffeti : MonoBehaviour {

	private tk2dAnimatedSprite animSprite;
	private Transform confetti;
	float oldPosX;
	float newPosX;
	float velocity;

	// Use this for initialization
	void Start () {
		animSprite = GetComponent<tk2dAnimatedSprite>();
		confetti = transform;
		oldPosX = confetti.position.x;
		// Integer overload, so the value is 3 or 4.
		velocity = Random.Range(3, 5);
		
		// Returns 0 to 12; a roll of 0 falls to default and keeps the sprite's existing color.
		switch (Random.Range(0, 13))
		{
			case 1:
				animSprite.color = Color.white;
				break;
			case 2:
				animSprite.color = Color.red;
				break;
			case 3:
				animSprite.color = Color.yellow;
				break;
			case 4:
				animSprite.color = Color.green;
				break;
			case 5:
				animSprite.color = new Color(1f, 0.12f, 0.52f, 1);
				break;
			case 6:
				animSprite.color = Color.cyan;
				break;
			case 7:
				animSprite.color = Color.red;
				break;
			case 8:
				animSprite.color = Color.green;
				break;
			case 9:
				animSprite.color = Color.gray;
				break;
			case 10:
				animSprite.color = new Color(0.57f, 0.05f, 1f, 1);
				break;
			case 11:
				animSprite.color = new Color(1f, 0.5f, 0, 1);
				break;
			case 12:
				animSprite.color = new Color(1f, 0.12f, 0.52f, 1);
				break;
			case 13:
				animSprite.color = Color.red;
				break;
			default:
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (!GameControl.gamePaused){
			// Shrinking velocity enlarges the downward step below, so the piece speeds up as it
			// falls (e.g. 4 → 3.5 raises the step from movement/4 to movement/3.5).
			velocity = velocity - Random.Range(0.01f,0.05f);
			// oldPosX stays at the spawn x. Left of it, the horizontal speed grows rightward;
			// otherwise it grows leftward, giving a back-and-forth swing.
			if (oldPosX >= confetti.position.x + Random.Range (0.01f,0.1f)) {
				newPosX = newPosX + GameControl.initialMovement / Random.Range (100, 10);
			} else {
				newPosX = newPosX - GameControl.initialMovement / Random.Range (100, 10);
			}
			confetti.Translate (newPosX, -GameControl.initialMovement / velocity, 0);
		}
	}
	
	/// <summary>
	/// Clears confetti that has left every camera's view.
	/// </summary>
	void OnBecameInvisible() {
		Destroy (gameObject);
	}
}

/*
 * Celebration star that bursts out with a random impulse sized by GameControl.deviceVersion, then
 * each frame is pulled down, grows, moves toward the camera and spins in one direction. It is
 * destroyed once no camera can see it.
 */
using UnityEngine;

public class CelebrationStar : MonoBehaviour {

	private Transform Star;//obiect TRANSFORM to access starscale
	private tk2dSprite sprite;
	private float maxForce;
	private float downForce;//GRAVITY SPEED

	private float starScaleVelocity;
	private bool flagRotation;
	private float starRotationVelocity;

	// Use this for initialization
	void Start () {
		Star = transform;
		sprite = GetComponent<tk2dSprite>();
		sprite.color = Color.yellow;

		// A deviceVersion outside 0–3 leaves maxForce and downForce at zero, so the star gets no
		// burst and no extra pull.
		if (GameControl.deviceVersion == 0) {
			maxForce = 4f;
			downForce = Random.Range(0.05f, 0.25f);
		} else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			maxForce = 8f;
			downForce = Random.Range(0.1f, 0.5f);
		} else if (GameControl.deviceVersion == 3) {
			maxForce = 16f;
			downForce = Random.Range(0.2f, 1f);
		}

		// The integer overload returns 0 or 1, so only the first two cases occur; this picks the
		// spin direction.
		switch(Random.Range(0, 2))
		{
		case 0:
			flagRotation = true;
			break;
		case 1:
			flagRotation = false;
			break;
		case 2:
			flagRotation = false;
			break;
		}
		starScaleVelocity = Random.Range(0.025f, 0.01f);
		// Spin of 6 to 11 degrees per frame.
		starRotationVelocity = Random.Range(6,12);
		sprite.scale = new Vector3(0.1f, 0.1f, 0.1f);//star start with minimum scale
		// Vertical part is never negative, so the burst goes upward or sideways.
		GetComponent<Rigidbody>().AddForce(new Vector3(Random.Range(-maxForce, maxForce), Random.Range(0f, maxForce), 0), ForceMode.Impulse);//apply force to star (Impulse - like explosion)
	}

	// Update is called once per frame
	void Update () 
	{
		// Applied every frame in place of physics gravity, so the downward pull accumulates frame
		// by frame.
		GetComponent<Rigidbody>().AddForce(new Vector3(0,-downForce,0), ForceMode.Impulse); // GRAVIDADE NORMAL
		//--->>> aumenta tamanho
		sprite.scale = new Vector3(sprite.scale.x + starScaleVelocity, sprite.scale.y + starScaleVelocity, sprite.scale.z + starScaleVelocity);
		//--->>> aproxima da camera
		if (sprite.transform.position.z > -2.9f)
		{
			sprite.transform.position = new Vector3(sprite.transform.position.x, sprite.transform.position.y, sprite.transform.position.z - starScaleVelocity/2);
		}
		if (flagRotation){
			Star.Rotate(0,0,starRotationVelocity);
		} else {
			Star.Rotate(0,0,-starRotationVelocity);
		}
	}

	void OnBecameInvisible() {
		Destroy (gameObject);
	}
}

/*
 * Runs three wall cannons and two bouncing barrels. Each is a MonoBehaviour that idles until
 * static GameControl flags switch it on. A cannon slides out when its Active and Initialize flags
 * are set, and chained iTween callbacks sweep it between two angles. A coroutine shows the aim
 * line, freezes the sweep and raises the cannon-ball flags for the matching Cannon_Ball class;
 * Reset later slides the cannon back and sets Available again. A barrel is launched by an impulse
 * toward the middle and spins; it resets when it leaves its vertical band or its sprite stops, and
 * it is exploded by its Destroy flag or the player's touch.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Its show and hide x values are negative, so it sits left of the origin; Cannon_Right_Up mirrors
/// it on positive x, and Cannon_Right_Down also flips y and the sweep angles.
/// </summary>
public class Cannon_Left_Up : MonoBehaviour {
	
	private Transform CannonLine;
	private Transform explosion;
	private Transform Cannon;
	/// <summary>
	/// Counts MoveDown swings; MoveUp ends the sweep once it reaches 3. It is 0 for the first
	/// activation, and afterwards Reset sets it to 0 or 1.
	/// </summary>
	private int repeat;
	/// <summary>
	/// Per-device x to slide to when shown, x to park at when hidden, and the y that Reset returns
	/// to. All stay 0 if deviceVersion is outside 0–3.
	/// </summary>
	private float cannonShowPos, cannonHidePos, cannonPosY;
	
	
	/// <summary>
	/// Children are looked up by name once; Start and ShootBullet use both without null checks.
	/// </summary>
	void Awake () {
		CannonLine = transform.FindChild("CannonLine");
		explosion = transform.FindChild("Explosion");
	}
	
	void Start () {
		Cannon = transform;
		// Values double per tier: tier 0 uses 0.8/0.95 with y 0.5, tiers 1–2 use 1.6/1.9 with y 1,
		// and tier 3 uses 3.2/3.8 with y 2.
		if (GameControl.deviceVersion == 0) {
			cannonShowPos = -0.8f;
			cannonHidePos = -0.95f;
			cannonPosY = 0.5f;
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			cannonShowPos = -1.6f;
			cannonHidePos = -1.9f;
			cannonPosY = 1f;
			// The deviceVersion5 variant parks farther out, and it is the only case where Start
			// moves the cannon itself, to the new hide x.
			if (GameControl.deviceVersion5) {
				cannonShowPos = -1.9f;
				cannonHidePos = -2.3f;
				Cannon.position = new Vector3(cannonHidePos, cannonPosY, Cannon.position.z);
			}
		}
		else if (GameControl.deviceVersion == 3){
			cannonShowPos = -3.2f;
			cannonHidePos = -3.8f;
			cannonPosY = 2f;
		}
		// The aim line stays hidden until ShootBullet's first wait ends.
		CannonLine.renderer.enabled = false;
		
	}
	
	
	
	void Update () {
		if(GameControl.cannon_Left_Up_Active){

			// Initialize is a one-shot request, cleared at the end of this block so the slide and
			// the shot start once per activation. Stopping earlier tweens first keeps a
			// still-running hide slide from fighting the slide-out.
			if(GameControl.cannon_Left_Up_Initialize){
				iTween.Stop(gameObject);
				// Integer Random.Range(0,2) yields 0 or 1, so the sweep begins toward 30 or 50
				// degrees with equal odds; both cases also drop y by 0.2.
				switch(Random.Range(0, 2)){
				case 0:
					iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y-0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveUp"));
				break;
				case 1:
					iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y-0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveDown"));
				break;
				}
				StartCoroutine (ShootBullet());
				GameControl.cannon_Left_Up_Initialize = false;
			}
			// Either the ball's reset request or an external destroy request recalls the cannon.
			// Reset clears both flags and Active, so this fires once.
			if(Cannon_Ball_Left_Up.resetCannon || GameControl.cannon_Left_Up_Destroy){
				Reset();
			}
		}
	}
	

	/// <summary>
	/// MoveUp and MoveDown call each other as iTween callbacks, swinging z between 30 and 50. Only
	/// MoveDown increments repeat, so starting from 0 the sweep makes three MoveDowns before MoveUp
	/// hands off to Reset, and starting from 1 it makes two.
	/// </summary>
	void MoveUp () {
		if (repeat < 3) {
			iTween.RotateTo(gameObject, iTween.Hash("z", 30, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveDown"));
		} 
		else{
			iTween.RotateTo(gameObject, iTween.Hash("z", 30 , "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "Reset"));
		}
	}
	
	void MoveDown () {
		iTween.RotateTo(gameObject, iTween.Hash("z", 50, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveUp"));
		repeat++;
	}
	
	/// <summary>
	/// Timeline: wait 1 s with powerUpSuper (else 2.5 s), show the aim line, wait a random
	/// 0.25..time more, freeze the sweep, pause 0.3 s, then fire. Without the power-up the shot
	/// comes 3.05 to 5.3 s after activation; powerUpSuper is read only once, at the start.
	/// </summary>
	IEnumerator ShootBullet () {
		float time;
		if (GameControl.powerUpSuper) {
			time = 1f;
		}
		else {
			time = 2.5f;
		}
		yield return new WaitForSeconds	(time);
		CannonLine.renderer.enabled = true;
		yield return new WaitForSeconds	(Random.Range (0.25f, time));
		// Stopping the tween breaks the MoveUp/MoveDown chain as well. After firing, the cannon
		// leaves only through Update's resetCannon or destroy check.
		iTween.Stop(gameObject); 
		yield return new WaitForSeconds(0.3f);
		explosion.GetComponent<tk2dAnimatedSprite>().Play("ExplosionAnimation");
		// Raising these flags is how the shot reaches the cannon-ball logic; nothing in this class
		// clears them.
		GameControl.cannon_Ball_Left_Up = true;
		GameControl.cannon_Ball_Left_Up_OneTime = true;
		CannonLine.renderer.enabled = false;
		Cannon_Ball_Left_Up.cannonFlag = true;
	}
	
	/// <summary>
	/// Reached from Update or as the last sweep's callback. Active is cleared at once so Update
	/// goes quiet, but Available returns only when the 0.5 s hide slide completes and calls
	/// ActivateCannon.
	/// </summary>
	void Reset () {
		// A random int 0 or 1 that sets how many swings the next activation makes.
		repeat = Random.Range (0,2);
		iTween.MoveTo(gameObject, iTween.Hash("x", cannonHidePos, "y", cannonPosY, "easeType", "easeOutQuad","time", 0.5, "oncomplete", "ActivateCannon"));
		CannonLine.renderer.enabled = false;
		Cannon_Ball_Left_Up.resetCannon = false;
		GameControl.cannon_Left_Up_Destroy = false;
		GameControl.cannon_Left_Up_Active = false;
		// Cancels a pending ShootBullet, so a recalled cannon does not fire after hiding.
		StopAllCoroutines ();
	}
	
	void ActivateCannon () {
		GameControl.cannon_Left_Up_Available = true;
	}
}




/// <summary>
/// Mirror of Cannon_Left_Up on positive x and negative y: it rises 0.2 instead of dropping, sweeps
/// between -30 and -50 degrees, and uses its own Right_Down flags.
/// </summary>
public class Cannon_Right_Down : MonoBehaviour {
	
	private Transform CannonLine;
	private Transform explosion;
	private Transform Cannon;
	private int repeat;
	private float cannonShowPos, cannonHidePos, cannonPosY;
	
	
	void Awake () {
		CannonLine = transform.FindChild("CannonLine");
		explosion = transform.FindChild("Explosion");
	}
	
	void Start () {
		Cannon = transform;
		if (GameControl.deviceVersion == 0) {
			cannonShowPos = 0.8f;
			cannonHidePos = 0.95f;
			cannonPosY = -0.5f;
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			cannonShowPos = 1.6f;
			cannonHidePos = 1.9f;
			cannonPosY = -1f;
			if (GameControl.deviceVersion5) {
				cannonShowPos = 1.9f;
				cannonHidePos = 2.3f;
				Cannon.position = new Vector3(cannonHidePos, cannonPosY, Cannon.position.z);
			}
		}
		else if (GameControl.deviceVersion == 3){
			cannonShowPos = 3.2f;
			cannonHidePos = 3.8f;
			cannonPosY = -2f;
		}
		CannonLine.renderer.enabled = false;
	}
	
	
	
	void Update () {
		if(GameControl.cannon_Right_Down_Active){
			if(GameControl.cannon_Right_Down_Initialize){
				iTween.Stop(gameObject);
				switch(Random.Range(0, 2)){
				case 0:
					// The y offset is +0.2 here because this cannon parks below the origin.
					iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y+0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveUp"));
				break;
				case 1:
					iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y+0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveDown"));
				break;
				}
				StartCoroutine (ShootBullet());
				GameControl.cannon_Right_Down_Initialize = false;
			}
			if(Cannon_Ball_Right_Down.resetCannon || GameControl.cannon_Right_Down_Destroy){
				Reset();
			}
		}
	}
	

	/// <summary>
	/// Same swing counting as the left cannon, but with negative angles.
	/// </summary>
	void MoveUp () {
		if (repeat < 3) {
			iTween.RotateTo(gameObject, iTween.Hash("z", -30, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveDown"));
		} 
		else {
			iTween.RotateTo(gameObject, iTween.Hash("z", -30 , "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "Reset"));
		}
	}
	
	void MoveDown () {
		iTween.RotateTo(gameObject, iTween.Hash("z", -50, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveUp"));
		repeat++;
	}
	
	
	/// <summary>
	/// Same timeline as Cannon_Left_Up.ShootBullet; only the flags and the ball class differ.
	/// </summary>
	IEnumerator ShootBullet () {
		float time;
		if (GameControl.powerUpSuper) {
			time = 1f;
		}
		else {
			time = 2.5f;
		}
		yield return new WaitForSeconds	(time);
		CannonLine.renderer.enabled = true;
		yield return new WaitForSeconds	(Random.Range (0.25f, time));
		iTween.Stop(gameObject); 
		yield return new WaitForSeconds(0.3f);
		explosion.GetComponent<tk2dAnimatedSprite>().Play("ExplosionAnimation");
		GameControl.cannon_Ball_Right_Down = true;
		GameControl.cannon_Ball_Right_Down_OneTime = true; 
		CannonLine.renderer.enabled = false; 
		Cannon_Ball_Right_Down.cannonFlag = true;
	}
	
	/// <summary>
	/// Same hide sequence: Active clears now, and Available returns via ActivateCannon after the
	/// slide.
	/// </summary>
	void Reset () {
		repeat = Random.Range (0,2);
		iTween.MoveTo(gameObject, iTween.Hash("x", cannonHidePos, "y", cannonPosY, "easeType", "easeOutQuad","time", 0.5, "oncomplete", "ActivateCannon"));
		CannonLine.renderer.enabled = false;
		Cannon_Ball_Right_Down.resetCannon = false;
		GameControl.cannon_Right_Down_Destroy = false;
		GameControl.cannon_Right_Down_Active = false;
		StopAllCoroutines ();
	}
	
	
	void ActivateCannon () {
		GameControl.cannon_Right_Down_Available = true;
	}
	
}




/// <summary>
/// Copy of Cannon_Left_Up with show and hide x on the positive side; its y values and sweep angles
/// match the left cannon.
/// </summary>
public class Cannon_Right_Up : MonoBehaviour {
	
	private Transform CannonLine;
	private Transform explosion;
	private Transform Cannon;
	private int repeat;
	private float cannonShowPos, cannonHidePos, cannonPosY;
	
	
	void Awake () {
		CannonLine = transform.FindChild("CannonLine");
		explosion = transform.FindChild("Explosion");
	}
	
	void Start () {
		Cannon = transform;
		if (GameControl.deviceVersion == 0) {
			cannonShowPos = 0.8f;
			cannonHidePos = 0.95f;
			cannonPosY = 0.5f;
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			cannonShowPos = 1.6f;
			cannonHidePos = 1.9f;
			cannonPosY = 1f;
			if (GameControl.deviceVersion5) {
				cannonShowPos = 1.9f;
				cannonHidePos = 2.3f;
				Cannon.position = new Vector3(cannonHidePos, cannonPosY, Cannon.position.z);
			}
		}
		else if (GameControl.deviceVersion == 3){
			cannonShowPos = 3.2f;
			cannonHidePos = 3.8f;
			cannonPosY = 2f;
		}
		CannonLine.renderer.enabled = false;
	}
	
	
	
	void Update () {

		if(GameControl.cannon_Right_Up_Active){
			if (GameControl.cannon_Right_Up_Initialize) {
				iTween.Stop(gameObject);
				switch(Random.Range(0, 2)){
					case 0:
						iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y-0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveUp"));
					break;
					case 1:
						iTween.MoveTo(gameObject, iTween.Hash("x", cannonShowPos, "y", Cannon.position.y-0.2, "easeType", "easeOutQuad","time", 0.5, "onComplete", "MoveDown"));
					break;
				}
				StartCoroutine (ShootBullet());
				GameControl.cannon_Right_Up_Initialize = false;
			}
			if (Cannon_Ball_Right_Up.resetCannon || GameControl.cannon_Right_Up_Destroy) {
				Reset ();
			} 
		}
	}
	
	
	void MoveUp () {
		if (repeat < 3) {
			iTween.RotateTo(gameObject, iTween.Hash("z", 30, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveDown"));
		} 
		else {
			iTween.RotateTo(gameObject, iTween.Hash("z", 30 , "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "Reset"));
		}
	}
	
	void MoveDown () {
		iTween.RotateTo(gameObject, iTween.Hash("z", 50, "easeType", "easeInOutQuad", "time", 1f, "oncomplete", "MoveUp"));
		repeat++;
	}
	
	
	IEnumerator ShootBullet () {
		float time;
		if (GameControl.powerUpSuper) {
			time = 1f;
		}
		else {
			time = 2.5f;
		}
		yield return new WaitForSeconds	(time);
		CannonLine.renderer.enabled = true;
		yield return new WaitForSeconds	(Random.Range (0.25f, time));
		iTween.Stop(gameObject); 
		yield return new WaitForSeconds(0.3f);
		explosion.GetComponent<tk2dAnimatedSprite>().Play("ExplosionAnimation");
		GameControl.cannon_Ball_Right_Up = true;
		GameControl.cannon_Ball_Right_Up_OneTime = true;
		CannonLine.renderer.enabled = false;
		Cannon_Ball_Right_Up.cannonFlag = true;
	}
	
	void Reset () {
		repeat = Random.Range (0,2);
		iTween.MoveTo(gameObject, iTween.Hash("x", cannonHidePos, "y", cannonPosY, "easeType", "easeOutQuad","time", 0.5, "oncomplete", "ActivateCannon"));
		CannonLine.renderer.enabled = false; 
		Cannon_Ball_Right_Up.resetCannon = false;
		GameControl.cannon_Right_Up_Destroy = false;
		GameControl.cannon_Right_Up_Active = false;
		StopAllCoroutines ();
	}
	
	void ActivateCannon () {
		GameControl.cannon_Right_Up_Available = true;
	}
	
}




/// <summary>
/// A physics barrel that is launched upward and spins, driven by the barril_LTR flags in
/// GameControl.
/// </summary>
public class BarrelLeft : MonoBehaviour {
	
	tk2dAnimatedSprite animSprite;
	/// <summary>
	/// InitialPosY is where Reset parks the barrel; LimitY is the symmetric band it may travel in
	/// before it is recycled.
	/// </summary>
	float leftBarrelInitialPosY, leftBarrelLimitY;
	/// <summary>
	/// Each Vector2 holds a (min, max) range for one impulse component, not a direction.
	/// </summary>
	Vector2 leftBarrelForceY, leftBarrelForceX;
	bool leftBarrelCheckExplosion;
	public GameObject powerAnimation, bonusPoints;
	Transform leftBarrel;
	/// <summary>
	/// AreaX bounds how far from the centre a spawn x may lie; randomLimit1 and randomLimit2 are
	/// the left and right candidates drawn each Reset.
	/// </summary>
	float leftBarrelAreaX, randomLimit1, randomLimit2;
	
	
	/// <summary>
	/// Reset runs at the end, so the barrel starts parked and marked Available before any
	/// activation.
	/// </summary>
	void Start() {
		
		animSprite = GetComponent<tk2dAnimatedSprite>();
		leftBarrel = transform;
		if (GameControl.deviceVersion == 0) {
			leftBarrelAreaX = 0.7f;
			leftBarrelInitialPosY = -0.7f;
			leftBarrelLimitY = 0.9f;
			leftBarrelForceX = new Vector2 (0.5f, 2f);
			leftBarrelForceY = new Vector2 (5.5f, 6.5f);
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			leftBarrelAreaX = 1.4f;
			leftBarrelInitialPosY = -1.4f;
			leftBarrelLimitY = 1.8f;
			leftBarrelForceX = new Vector2 (1f, 4f);
			leftBarrelForceY = new Vector2 (11f, 13f);
			// deviceVersion5 only widens the spawn band; forces and limits keep the tier values.
			if (GameControl.deviceVersion5) {
				leftBarrelAreaX = 1.8f;
			}
		}
		else if (GameControl.deviceVersion == 3){
			leftBarrelAreaX = 2.8f;
			leftBarrelInitialPosY = -2.8f;
			leftBarrelLimitY = 3.6f;
			leftBarrelForceX = new Vector2 (2f, 8f);
			leftBarrelForceY = new Vector2 (22f, 26f);
		}
		Reset();
	}
	
	void Update () {
		if(GameControl.barril_LTR_Active){
			// The barrel turns non-kinematic with gravity and zero velocity, so the impulse below
			// is its only starting motion.
			if(GameControl.barril_LTR_Initialize){
				leftBarrelCheckExplosion = true;
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
				rigidbody.velocity = new Vector3(0f,0f,0f);
				collider.enabled = true;
				animSprite.Play("BarrelAnimation");
				StagesSounds.enemy3_SoundPlay = true;
				// Pushes toward the centre: a barrel parked at positive x gets a negative x force.
				// For example, on tier 0 at x 0.5 the x force is between -0.5 and -2 and the y
				// force between 5.5 and 6.5. A barrel on the left is also turned 180 degrees about
				// y.
				if (leftBarrel.localPosition.x > 0f) {
					leftBarrel.rotation = Quaternion.identity;
					rigidbody.AddForce(new Vector3(Random.Range(-leftBarrelForceX.x, -leftBarrelForceX.y), Random.Range(leftBarrelForceY.x, leftBarrelForceY.y), 0f), ForceMode.Impulse);
				}else {
					leftBarrel.rotation = Quaternion.identity;
					leftBarrel.Rotate(0f, 180f, 0f);
					rigidbody.AddForce(new Vector3(Random.Range(leftBarrelForceX.x, leftBarrelForceX.y), Random.Range(leftBarrelForceY.x, leftBarrelForceY.y), 0f), ForceMode.Impulse);		
				}
				GameControl.barril_LTR_Initialize = false;
			}

			// Spins at 52 degrees per second only while the barrel can still be hit; after an
			// explosion its collider is off, so it stops turning.
			if (collider.enabled && !GameControl.gamePaused) {
				leftBarrel.Rotate(0f, 0f, 52 * Time.deltaTime);
			}
			
			// Leaving ±LimitY recycles the barrel. On tier 0 that is |y| above 0.9, and the parked
			// y of -0.7 lies inside, so a fresh barrel is not reset at once.
			if(leftBarrel.localPosition.y < -(leftBarrelLimitY) || leftBarrel.localPosition.y > (leftBarrelLimitY)){
				Reset();
			}
			
			// Armed at launch. The barrel resets once the sprite reports no clip playing, whether
			// that clip finished or was stopped.
			if (leftBarrelCheckExplosion) {
				if (!animSprite.Playing){
					Reset();
					leftBarrelCheckExplosion = false;
				}
			}
			// An external destroy request, consumed here.
			if(GameControl.barril_LTR_Destroy){
				Explode();
				GameControl.barril_LTR_Destroy = false;
			}
			
		}
		
	}
	
	
	
	void OnTriggerEnter(Collider col) {
		// Only the Player tag counts, and only while velocityResetUtility is 0.
		if(col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0){
			// With the super power-up or the attack flag, the barrel bursts in place: it is set
			// upright, its spin is zeroed and it drifts straight up at 1 unit/s. Effects spawn
			// only for the power-up. Otherwise Explode keeps half its sideways speed. Either way
			// HitEnemy3 is told the side.
			if(GameControl.powerUpSuper || GameControl.johnAttackActive){
				if (GameControl.powerUpSuper) {
					Instantiate(powerAnimation, new Vector3(leftBarrel.position.x - 0.15f, leftBarrel.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(leftBarrel.position.x, leftBarrel.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				animSprite.Play("BarrelExplosion");
				rigidbody.angularVelocity = new Vector3(0f,0f,0f);
				leftBarrel.rotation = Quaternion.identity;
				rigidbody.useGravity = false;
				rigidbody.isKinematic = false;
				rigidbody.velocity = new Vector3(0f, 1f, 0f);
				StagesSounds.enemy3_HitPlay = true;
				// Turning the collider off prevents repeat hits and stops Update's spin.
				collider.enabled = false;			
			}
			else {
				Explode();
			}
			GameControl.HitEnemy3("Left");
		}
	}
	
	
	
	/// <summary>
	/// Returns the barrel to a kinematic, parked, collider-less state and clears Active, so Update
	/// ignores it until the next activation.
	/// </summary>
	void Reset () {
		animSprite.Stop();
		leftBarrel.rotation = Quaternion.identity;
		rigidbody.useGravity = false;
		rigidbody.isKinematic = true;
		collider.enabled = false;
		GameControl.barril_LTR_Active = false;
		GameControl.barril_LTR_Available = true;
		GameControl.barril_LTR_Destroy = false;
		
		// The left candidate lies between -AreaX and -AreaX/2, the right between AreaX/2 and
		// AreaX. With AreaX 0.7, x is -0.7..-0.35 or 0.35..0.7.
		randomLimit1 = Random.Range (-leftBarrelAreaX, -leftBarrelAreaX/2f);
		randomLimit2 = Random.Range (leftBarrelAreaX, leftBarrelAreaX/2f);
		// Integer Range(0,2) gives 0 or 1, so left or right with equal odds.
		switch(Random.Range(0,2)){
			case 0:
				leftBarrel.localPosition = new Vector3(randomLimit1, leftBarrelInitialPosY, leftBarrel.localPosition.z);
			break;
			case 1:
				leftBarrel.localPosition = new Vector3(randomLimit2, leftBarrelInitialPosY, leftBarrel.localPosition.z);
			break;
			case 2:
				leftBarrel.localPosition = new Vector3(randomLimit2, leftBarrelInitialPosY, leftBarrel.localPosition.z);
			break;
		}
	}
	
	/// <summary>
	/// Plays the burst clip, halves the horizontal speed, sets an upward drift of 1 and drops the
	/// collider. The later Reset comes from the sprite or bounds check in Update.
	/// </summary>
	void Explode () {
		animSprite.Play("BarrelExplosion");
		rigidbody.useGravity = false;
		rigidbody.isKinematic = false;
		rigidbody.velocity = new Vector3(rigidbody.velocity.x/2f, 1f, 0f);
		StagesSounds.enemy3_HitPlay = true;
		collider.enabled = false;
	}
	
}




/// <summary>
/// Same as BarrelLeft but driven by the barril_RTL flags. It is not turned to face its push, and
/// its spawn band is the outer two-thirds of AreaX.
/// </summary>
public class BarrelRight : MonoBehaviour {
	
	tk2dAnimatedSprite animSprite;
	float rightBarrelInitialPosY, rightBarrelLimitY;
	Vector2 rightBarrelForceY, rightBarrelForceX;
	bool rightBarrelCheckExplosion;
	public GameObject powerAnimation, bonusPoints;
	Transform rightBarrel;
	float rightBarrelAreaX, randomLimit1, randomLimit2;
	
	void Start() {
		
		animSprite = GetComponent<tk2dAnimatedSprite>();
		rightBarrel = transform;
		if (GameControl.deviceVersion == 0) {
			rightBarrelAreaX = 0.7f;
			rightBarrelInitialPosY = -0.7f;
			rightBarrelLimitY = 0.9f;
			rightBarrelForceX = new Vector2 (0.5f, 2f);
			rightBarrelForceY = new Vector2 (5.5f, 6.5f);
		}
		else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2) {
			rightBarrelAreaX = 1.4f;
			rightBarrelInitialPosY = -1.4f;
			rightBarrelLimitY = 1.8f;
			rightBarrelForceX = new Vector2 (1f, 4f);
			rightBarrelForceY = new Vector2 (11f, 13f);
			if (GameControl.deviceVersion5) {
				rightBarrelAreaX = 1.8f;
			}
		}
		else if (GameControl.deviceVersion == 3){
			rightBarrelAreaX = 2.8f;
			rightBarrelInitialPosY = -2.8f;
			rightBarrelLimitY = 3.6f;
			rightBarrelForceX = new Vector2 (2f, 8f);
			rightBarrelForceY = new Vector2 (22f, 26f);
		}
		Reset();
	}
	
	void Update () {
		if(GameControl.barril_RTL_Active){
			if(GameControl.barril_RTL_Initialize){
				rightBarrelCheckExplosion = true;
				rightBarrel.Rotate(0f, 0f, 0f);
				rigidbody.useGravity = true;
				rigidbody.isKinematic = false;
				rigidbody.velocity = new Vector3(0f,0f,0f);
				collider.enabled = true;
				animSprite.Play("BarrelAnimation");
				StagesSounds.enemy3_SoundPlay = true;
				// Same centre-ward push as BarrelLeft, without the 180-degree turn.
				if (rightBarrel.localPosition.x > 0f) {
					rigidbody.AddForce(new Vector3(Random.Range(-rightBarrelForceX.x, -rightBarrelForceX.y), Random.Range(rightBarrelForceY.x, rightBarrelForceY.y), 0f), ForceMode.Impulse);
				}
				else {
					rigidbody.AddForce(new Vector3(Random.Range(rightBarrelForceX.x, rightBarrelForceX.y), Random.Range(rightBarrelForceY.x, rightBarrelForceY.y), 0f), ForceMode.Impulse);	
				}
				GameControl.barril_RTL_Initialize = false;
			}
			if (collider.enabled && !GameControl.gamePaused) {
				rightBarrel.Rotate(0f, 0f, 52*Time.deltaTime);	
			}
			
			if(rightBarrel.localPosition.y < -(rightBarrelLimitY) || rightBarrel.localPosition.y > (rightBarrelLimitY)){
				Reset();
			}
			if (rightBarrelCheckExplosion) {
				if (!animSprite.Playing){
					Reset();
					rightBarrelCheckExplosion = false;
				}
			}
			if(GameControl.barril_RTL_Destroy){
				Explode();
				GameControl.barril_RTL_Destroy = false;
			}
		}
		
	}
	
	
	
	void OnTriggerEnter(Collider col) {
		if(col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0){
			if(GameControl.powerUpSuper || GameControl.johnAttackActive){
				if (GameControl.powerUpSuper) {
					Instantiate(powerAnimation, new Vector3(rightBarrel.position.x - 0.15f, rightBarrel.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(rightBarrel.position.x, rightBarrel.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				animSprite.Play("BarrelExplosion");
				rigidbody.angularVelocity = new Vector3(0f,0f,0f);
				rightBarrel.rotation = Quaternion.identity;
				rigidbody.useGravity = false;
				rigidbody.isKinematic = false;
				rigidbody.velocity = new Vector3(0f, 1f, 0f);
				StagesSounds.enemy3_HitPlay = true;
				collider.enabled = false;
			}
			else {
				Explode();
			}
			// Reports the hit as "Right" so GameControl can tell the barrels apart.
			GameControl.HitEnemy3("Right");
		}
	}
	
	void Reset () {
		animSprite.Stop();
		rightBarrel.rotation = Quaternion.identity;
		rigidbody.useGravity = false;
		rigidbody.isKinematic = true;
		collider.enabled = false;
		GameControl.barril_RTL_Active = false;
		GameControl.barril_RTL_Available = true;
		GameControl.barril_RTL_Destroy = false;
		
		// The band runs from AreaX/3 to AreaX on each side; with AreaX 1.4, x is ±0.47 to ±1.4.
		randomLimit1 = Random.Range (-rightBarrelAreaX, -rightBarrelAreaX/3f);
		randomLimit2 = Random.Range (rightBarrelAreaX, rightBarrelAreaX/3f);
		switch(Random.Range(0,2)){
		case 0:
			rightBarrel.localPosition = new Vector3(randomLimit1, rightBarrelInitialPosY, rightBarrel.localPosition.z);
			break;
		case 1:
			rightBarrel.localPosition = new Vector3(randomLimit2, rightBarrelInitialPosY, rightBarrel.localPosition.z);
			break;
		case 2:
			rightBarrel.localPosition = new Vector3(randomLimit2, rightBarrelInitialPosY, rightBarrel.localPosition.z);
			break;
		}
	}
	
	/// <summary>
	/// Identical to BarrelLeft.Explode: burst clip, half sideways speed, drift up, collider off.
	/// </summary>
	void Explode () {
		animSprite.Play("BarrelExplosion");
		rigidbody.useGravity = false;
		rigidbody.isKinematic = false;
		rigidbody.velocity = new Vector3(rigidbody.velocity.x/2f, 1f, 0f);
		StagesSounds.enemy3_HitPlay = true;
		collider.enabled = false;
	}
	
}

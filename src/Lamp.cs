/*
 * Handles one lamp obstacle: it counts the lamp as avoided once it rises past a device-scaled
 * limit, and reports through a static flag whether a lamp is near the middle band. On player
 * contact it either explodes alone under a cannon, attack or super power-up, or raises the
 * GameControl obstacle destroy flags.
 */
using UnityEngine;

public class Lamp : MonoBehaviour {

	tk2dAnimatedSprite animSprite;
	public GameObject powerAnimation, bonusPoints;
	Transform myTransform;
	float powerAnimationPosition;
	public bool avoidObstacleFlag;
	private float avoidObstacleLimit;
	public static bool obstaclesCoinsAbove;
	
	/// <summary>
	/// Each deviceVersion step doubles both distances; any value outside 0 to 3 leaves them at
	/// zero.
	/// </summary>
	void Start () {
		myTransform = transform;
		animSprite = GetComponent<tk2dAnimatedSprite>();
		if(GameControl.deviceVersion == 0){
			powerAnimationPosition = 0.075f;
			avoidObstacleLimit = 0.15f;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			powerAnimationPosition = 0.15f;
			avoidObstacleLimit = 0.3f;
		}
		else if(GameControl.deviceVersion == 3){
			powerAnimationPosition = 0.3f;
			avoidObstacleLimit = 0.6f;
		}
	}
	
	void Update(){
		
		// The flag lets the lifetime counter rise at most once per pass; Lamp_1 sets or clears it
		// when it lays the lamps out.
		if(myTransform.position.y >= avoidObstacleLimit && avoidObstacleFlag){
			PlayerPrefs.SetInt("LifeTimeAvoidedLamps", PlayerPrefs.GetInt("LifeTimeAvoidedLamps") + 1);
			avoidObstacleFlag = false;
		}
		// The band reaches 2.5 times the limit each way, for example ±0.75 on deviceVersion 1. The
		// field is static and every lamp writes it each frame, so it holds the result of whichever
		// lamp updated last.
		if(myTransform.position.y >= -(avoidObstacleLimit * 2.5f) && myTransform.position.y <= (avoidObstacleLimit * 2.5f)){
			obstaclesCoinsAbove = true;
		}
		else obstaclesCoinsAbove = false;
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
		{
			if(GameControl.powerUpCannon || GameControl.johnAttackActive){
				Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				animSprite.Play("Lamp_Explosion");
				myTransform.rotation = Quaternion.identity;
				collider.enabled = false;
				StagesSounds.enemy4_HitPlay = true;
				PlayerPrefs.SetInt("LifeTimeLampsDestroyedByCannonMan", PlayerPrefs.GetInt("LifeTimeLampsDestroyedByCannonMan") + 1);
			}				
			else if(GameControl.powerUpSuper){
				if(GameControl.powerUpSuper){
					Instantiate(powerAnimation, new Vector3(myTransform.position.x - powerAnimationPosition,
					myTransform.position.y, powerAnimation.transform.position.z), Quaternion.identity);
					Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
				}
				animSprite.Play("Lamp_Explosion");
				myTransform.rotation = Quaternion.identity;
				collider.enabled = false;
				StagesSounds.enemy4_HitPlay = true;
			}
			else {
				// Without a destroying power-up the lamp stays intact and passes the hit to the
				// group controllers through these flags.
				GameControl.obstacle1Destroy = true;
				GameControl.obstacle2Destroy = true;
				GameControl.obstacle3Destroy = true;
				StagesSounds.enemy4_HitPlay = true;
			}
			// Runs on every player contact, whichever branch was taken.
			GameControl.HitEnemy4();
		}
	}
}

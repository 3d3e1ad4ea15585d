/*
 * Runs one of three effects chosen by the GameObject's name: "Fire", "Explosion" or "Bricks".
 * Start positions Fire at random and starts the other two through coroutines that wait three
 * seconds before playing. Update scrolls Fire and destroys it, and destroys the other two once
 * their animation stops after that play. The trigger flags connect the coroutines to Update.
 */
using UnityEngine;
using System.Collections;

public class CastleVisualFX : MonoBehaviour {
	
	private tk2dAnimatedSprite animSprite;
	private Transform sprite;
	private bool bricksTrigger, explosionTrigger;	
	/// <summary>
	/// Z depth for Bricks, derived each frame from the current sprite id.
	/// </summary>
	private float bricksDepht;
	
	/// <summary>
	/// Half-width of the random x range for Fire, scaled by device: 0.4, 0.8 or 1.6. It stays 0 for
	/// any other deviceVersion, so Fire then spawns at x 0.
	/// </summary>
	private float position1;
	
	void Start () {
		
		animSprite = GetComponent<tk2dAnimatedSprite>();
		sprite = transform;	
		
		if(GameControl.deviceVersion == 0){ //IPHONE 3G
			position1 = 0.4f;			
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			position1 = 0.8f;
		}
		else if(GameControl.deviceVersion == 3){
			position1 = 1.6f;
		}
		
		if(this.name == "Fire"){	
			sprite.position = new Vector3(Random.Range(-position1, position1), sprite.position.y, sprite.position.z);
			// Random.Range with ints excludes the upper bound, so the start frame is 0 to 10.
			animSprite.PlayFromFrame(Random.Range(0, 11));
		}//END IF FIRE
		else if(this.name == "Explosion"){			
			StartCoroutine(StartExplosion());
		}//END EXPLOSION
		else if(this.name == "Bricks"){			
			StartCoroutine(StartBricks());
		}//END BRICKS
		
		// These resets happen before either coroutine's three-second wait ends, so the flags still
		// turn true afterwards.
		bricksTrigger = false;
		explosionTrigger = false;
		
	}//END START	
	
	void Update () {
		
		if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused){
			
			if(this.name == "Fire"){
				sprite.localPosition = new Vector3(sprite.localPosition.x, sprite.localPosition.y + GameControl.generalMovement, sprite.localPosition.z);	
				
				// Checks world y, not local y, against a fixed exit height.
				if(sprite.position.y > 1.8f){
					Destroy(this.gameObject);	
				}
			}
			
		}//END IF GAMESTART
		
		if(this.name == "Explosion"){
			// The trigger is needed because the sprite is not playing during the three-second
			// wait, so without it the object would be destroyed at once.
			if(!animSprite.Playing && explosionTrigger){
				Destroy(this.gameObject);
			}
		}//END EXPLOSION
		else if(this.name == "Bricks"){
			if(bricksTrigger){
				// Depth follows the frame: ids up to 4 use z 0.1 and ids from 10 use -1.0. Between
				// them it is -id/10, for example id 7 gives z -0.7.
				if(animSprite.spriteId <= 4){
					sprite.localPosition = new Vector3(sprite.localPosition.x, sprite.localPosition.y, 0.1f);
				}
				else if(animSprite.spriteId >= 10){
					sprite.localPosition = new Vector3(sprite.localPosition.x, sprite.localPosition.y, -1.0f);
				}
				else{
					bricksDepht = animSprite.spriteId/10.0f;
					sprite.localPosition = new Vector3(sprite.localPosition.x, sprite.localPosition.y, bricksDepht * -1.0f);
				}				
			}
			if(!animSprite.Playing && bricksTrigger){
				Destroy(this.gameObject);
			}
		}//END BRICKS
	}//END UPDATE
	
	
	//START BRICKS
	IEnumerator StartBricks(){
		if(GameControl.deviceVersion5){
			animSprite.scale = new Vector3(1.5f, 1.5f, 1.5f);
		}
		yield return new WaitForSeconds(3.0f);
		bricksTrigger = true;
		animSprite.Play("BricksAnimation");		
	}//END START BRICKS
	
	
	
	IEnumerator StartExplosion(){
		yield return new WaitForSeconds(3.0f);
		explosionTrigger = true;
		animSprite.Play("ExplosionAnimation");		
	}//END START EXPLOSION
}//END CLASS

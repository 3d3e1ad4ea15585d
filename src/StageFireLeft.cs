using UnityEngine;
using System.Collections;

public class StageFireLeft : MonoBehaviour {
	
	private tk2dAnimatedSprite animSprite;
	private Transform fireAnimation;
	
	private bool fire;
	
	private float position1, position2, position3;
	
	private float fireLimitUpY, fireLimitDownY;
	
	void Start () {
		
		animSprite = GetComponent<tk2dAnimatedSprite>();
		fireAnimation = transform;	
			
		fire = true;
		
		if(GameControl.deviceVersion == 0){ //IPHONE 3G
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE
				position1 = -0.425f;
				position2 = -0.6f;
				position3 = -0.75f;
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				position1 = -0.38f;
				position2 = -0.575f;
				position3 = -0.78f;
			}
			
			fireLimitUpY = 0.75f;
			fireLimitDownY = 1.0f;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE
				position1 = -0.95f;
				position2 = -1.2f;
				position3 = -1.5f;
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				position1 = -0.76f;
				position2 = -1.15f;
				position3 = -1.56f;
			}		
			
			fireLimitUpY = 1.5f;
			fireLimitDownY = 2.0f;
		}
		else if(GameControl.deviceVersion == 3){
			if(GameControl.selectedStage == 0){ //ROYAL CASTLE
				position1 = -1.9f;
				position2 = -2.4f;
				position3 = -3.0f;	
			}//END ROYAL STAGE
			else if(GameControl.selectedStage == 1){
				position1 = -1.52f;
				position2 = -2.3f;
				position3 = -3.12f;
			}
			
			fireLimitUpY = 3.0f;
			fireLimitDownY = 4.0f;
		}
		
		//LOCAL POSITION
		fireAnimation.localPosition = new Vector3(position1, Random.Range(-fireLimitDownY, -(fireLimitDownY * 3.0f)), 0.05f);
	}//END START
	
	void Update () {
		
		if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused && fire){
			
			if(fireAnimation.localPosition.y >= fireLimitUpY){				
				
				if(GameControl.scoreMeters <= GameControl.castleFirstChangeBackground){ //CASTLE FIRST STAGE
					fireAnimation.localPosition = new Vector3(position1, -fireLimitDownY, fireAnimation.localPosition.z);	
				}//END FIRST STAGE
				else if(GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground){ //CASTLE SECOND STAGE
					fireAnimation.localPosition = new Vector3(position2, -fireLimitDownY, fireAnimation.localPosition.z);
				}//END SECOND STAGE
				else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground){ //CASTLE THIRD STAGE
					fireAnimation.localPosition = new Vector3(position3, -fireLimitDownY, fireAnimation.localPosition.z);
				}//END THIRD STAGE
				
				fire = false;
				StartCoroutine(StartFire());
			}//END IF MAXIMUM HEIGHT
			
			fireAnimation.localPosition = new Vector3(fireAnimation.localPosition.x, fireAnimation.localPosition.y + GameControl.generalMovement, fireAnimation.localPosition.z);
			
		}//END IF GAME STARTED
		
	}//END UPDATE
	
	
	//START FIRE
	IEnumerator StartFire(){
		yield return new WaitForSeconds(Random.Range(0.1f, 2.0f));
		fire = true;
	}//END START FIRE
	
	
	
	//ANIMATION CONTROL ONLY ON CAMERA EYE
	void OnBecameVisible(){
		animSprite.Play("FireAnimation");
	}//END ON BECAME VISIBLE
	
	void OnBecameInvisible(){
		animSprite.Stop();
	}//END ON BECAME INVISIBLE
}//END CLASS

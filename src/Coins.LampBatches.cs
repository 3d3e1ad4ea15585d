/*
 * Sets the shared static coinMovement to a random lateral offset for a lamp batch. Offsets are
 * scaled per device, with 0.5, 1.0 and 2.0 as the full step.
 */
using UnityEngine;

public partial class Coins : MonoBehaviour {
	
	public static void SelectLampBatch3(){
		
		if(GameControl.deviceVersion == 0){ //IPHONE 3G
			// Random.Range(1,4) returns 1, 2 or 3, so three lanes: left, centre and right.
			switch(Random.Range(1,4)){
			case 1:
				coinMovement = -0.5f;
				break;
			case 2:
				coinMovement = 0.0f;
				break;
			case 3:
				coinMovement = 0.5f;
				break;
			}
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			switch(Random.Range(1,4)){
			case 1:
				coinMovement = -1.0f;
				break;
			case 2:
				coinMovement = 0.0f;
				break;
			case 3:
				coinMovement = 1.0f;
				break;
			}
		}
		else if(GameControl.deviceVersion == 3){
			switch(Random.Range(1,4)){
			case 1:
				coinMovement = -2.0f;
				break;
			case 2:
				coinMovement = 0.0f;
				break;
			case 3:
				coinMovement = 2.0f;
				break;
			}
		}
	}//END SELECT BATCH 3
	
	public static void SelectLampBatch2(){
		
		if(GameControl.deviceVersion == 0){ //IPHONE 3G
			// Random.Range(1,3) returns 1 or 2, giving two lanes at plus or minus half a step.
			switch(Random.Range(1,3)){
			case 1:
				coinMovement = -0.25f;
				break;
			case 2:
				coinMovement = 0.25f;
				break;
			}
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			switch(Random.Range(1,3)){
			case 1:
				coinMovement = -0.5f;
				break;
			case 2:
				coinMovement = 0.5f;
				break;
			}
		}
		else if(GameControl.deviceVersion == 3){
			switch(Random.Range(1,3)){
			case 1:
				coinMovement = -1.0f;
				break;
			case 2:
				coinMovement = 1.0f;
				break;
			}
		}
	}//END SELECT BATCH 2
	
}

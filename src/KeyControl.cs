/*
 * Maps keyboard keys to game-state changes, read each frame, but only while no gamestick is
 * available. Each key either writes static fields on GameControl (missions, life, speed, power-up
 * and cannon flags) or calls StagesControl to spawn flyers, obstacles or barrels. The per-key work
 * is done elsewhere, by whatever reads those flags. The only state kept here is the mission batch
 * counter, which persists between presses.
 */
using UnityEngine;

public class KeyControl : MonoBehaviour {
	/// <summary>
	/// Holds the first of three consecutive mission numbers. It starts at 1, so the first "m" press
	/// yields missions 4, 5 and 6.
	/// </summary>
	private int missionBatch = 1;

	// Update is called once per frame
	void Update () {
		// When a gamestick is available, none of the keys below has any effect.
		if (!GameControl.gamestickAvailable){
			if (Input.GetKeyDown("m")) {
				// The missions are assigned before the wrap check. After nine presses the batch
				// reaches 28, so missions 28, 29 and 30 are set on that press, and then the stage
				// toggles between 0 and 1 and the batch resets to 1.
				missionBatch+=3;
				GameControl.missions[0] = missionBatch;
				GameControl.missions[1] = missionBatch+1;
				GameControl.missions[2] = missionBatch+2;
				GameControl.updateNameMission1 = true;
				GameControl.updateNameMission2 = true;
				GameControl.updateNameMission3 = true;
				
				if (missionBatch>= 28 && GameControl.selectedStage == 0){
					GameControl.selectedStage = 1; missionBatch = 1;
				} else if (missionBatch>= 28 && GameControl.selectedStage == 1){
					GameControl.selectedStage = 0; missionBatch = 1;	
				}
				
				// Logs the batch after any reset, so on a wrap it shows 1, not 28.
				Debug.Log("STAGE " + GameControl.selectedStage + " / BATCH " + missionBatch);
			}

			if (Input.GetKey ("n")){
				// GetKey fires on every frame the key is held, so velocity is reassigned
				// continuously for as long as the key is held.
				GameControl.velocity = GameControl.utilityVelocity;
			}

			if (Input.GetKeyDown("d")) {
				GameControl.life = 0;
			}		

			if (Input.GetKeyDown("e")) {
				// Erases every saved PlayerPrefs key and value, not only this game's progress.
				PlayerPrefs.DeleteAll();
			}

			if (Input.GetKeyDown ("f")) {
				GameControl.ChangeEnemy ();
			}

			if (Input.GetKeyDown ("w")) {
				GameControl.UpdateWeathers();
			}

			if (Input.GetKeyDown("g")) {
				GameControl.gameStart = true;
			}
			
			if (Input.GetKeyDown("l")) {
				GameControl.life = 0;
			}
			
			if (Input.GetKeyDown("i")) {
				GameControl.powerUpActive = true;
				GameControl.powerUpActiveOneTime = true;
			}
			
			if (Input.GetKeyDown("s")) {
			}

			// ###################################################################
			// ######################## ACTIVAR VOLADORES ########################
			if (Input.GetKeyDown ("1") && GameControl.voladores_Available == true) {
				// Because this is an else-if chain, at most one flyer is selected per frame, with
				// key 1 taking precedence.
				StagesControl.SelectVolador(1);
			} else if (Input.GetKeyDown ("2") && GameControl.voladores_Available == true) {
				StagesControl.SelectVolador(2);
			} else if (Input.GetKeyDown ("3") && GameControl.voladores_Available == true) {
				StagesControl.SelectVolador(3);
			}
	
			// ###################################################################
			// ################# ACTIVAR ARTILLERIA LEFT UP ######################
			if (Input.GetKeyDown ("4") && GameControl.cannon_Left_Up_Available == true) {
				// BATERIA LEFT UP
				GameControl.cannon_Left_Up_Active = true;
				GameControl.cannon_Left_Up_Initialize = true;
				// Clearing Available stops repeated presses from reactivating this cannon until it
				// is set true again.
				GameControl.cannon_Left_Up_Available = false;
				
				// ###################################################################
				// ################# ACTIVAR ARTILLERIA RIGHT UP ######################
			} else if (Input.GetKeyDown ("5") && GameControl.cannon_Right_Up_Available == true) {
				GameControl.cannon_Right_Up_Active = true;
				GameControl.cannon_Right_Up_Initialize = true;
				GameControl.cannon_Right_Up_Available = false;
				
				// ###################################################################
				// ################# ACTIVAR ARTILLERIA LEFT DOWN ######################
			} else if (Input.GetKeyDown ("6") && GameControl.cannon_Left_Down_Available == true) {
				GameControl.cannon_Left_Down_Active = true;
				GameControl.cannon_Left_Down_Initialize = true;
				GameControl.cannon_Left_Down_Available = false;
				
				// ###################################################################
				// ################# ACTIVAR ARTILLERIA RIGHT DOWN ######################
			} else if (Input.GetKeyDown ("7") && GameControl.cannon_Right_Down_Available == true) {
				GameControl.cannon_Right_Down_Active = true;
				GameControl.cannon_Right_Down_Initialize = true;
				GameControl.cannon_Right_Down_Available = false;
			}

			// ###################################################################
			// ################# DESTRUIR BATERIA ######################
			if (Input.GetKeyDown ("q")) {
				// Only the left-down battery has a destroy key.
				GameControl.cannon_Left_Down_Destroy = true;
			}
			
	
			// ###################################################################
			// ################# ACTIVAR OBSTACULOS ANIMADOS #####################
			if (Input.GetKeyDown ("8") && GameControl.obstaclesAvailable == true) {
				StagesControl.ActivateObstacles(4);
			}
			
			// ###################################################################
			// ################# ACTIVAR BARRILES #####################
			if (Input.GetKeyDown ("9") && GameControl.barril_LTR_Available == true) {
				// Key 9 passes 2 and key 0 passes 1 to SelectBarril, each gated by its own
				// availability flag.
				StagesControl.SelectBarril(2);
			}else if (Input.GetKeyDown ("0") && GameControl.barril_RTL_Available == true) {
				StagesControl.SelectBarril(1);
			}
		}
	}
}

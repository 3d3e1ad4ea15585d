/*
 * Scrolls a group of building sprites upward every frame. Whenever the group passes an upper
 * bound, it gets a new layout and drops back by the full span, so the same objects form an endless
 * vertical background. The layout depends on where GameControl.scoreMeters stands against two
 * thresholds: two blocks below the first, three between the two, four beyond the second. Each
 * stage is sometimes broken by a full-width background animation. In the second and third stages,
 * runs of block rows alternate with a longer back-sprite sequence. Counters, flags and limits for
 * that alternation live in static GameControl fields, so they persist across wraps, and Start must
 * run before Update reads the cached children and offsets.
 */
using UnityEngine;

/// <summary>
/// Expects children named ChinaBeginings, China1 to China4 and CastleBack, each with a renderer.
/// Any child that Play is called on also needs a tk2dAnimatedSprite. Otherwise Start stores null
/// and Update throws on first use.
/// </summary>
public class China_Blocks_Movement : MonoBehaviour {

	float velocity;
	/// <summary>
	/// Upper and lower bounds of the scroll. A wrap moves the group by positionDown minus
	/// positionUp, e.g. -0.8 - 0.8 = -1.6 on deviceVersion 0.
	/// </summary>
	float positionUp;
	float positionDown;

	/// <summary>
	/// The object's own transform. Moving it carries every child block and sprite along with it.
	/// </summary>
	Transform chinaBlock;

	/// <summary>
	/// chinaBackground shows the stage-opening animations in place of the blocks. chinaBack plays
	/// the open, middle and close frames of the back sequence.
	/// </summary>
	Transform chinaBackground;
	Transform chinaBack;

	/// <summary>
	/// The four building slots. Each is turned on or off and given an animation per wrap, so any of
	/// them can be hidden while still holding a stale clip.
	/// </summary>
	Transform chinaBlock1;
	Transform chinaBlock2;
	Transform chinaBlock3;
	Transform chinaBlock4;
	
	/// <summary>
	/// X offsets for the three-block row. Slots 1 to 3 sit one step apart around the centre, and
	/// slot 4 is parked at window4_Part_2 while its renderer is off.
	/// </summary>
	float window1_Part_2;
	float window2_Part_2;
	float window3_Part_2;
	float window4_Part_2;
	
	/// <summary>
	/// X offsets for the four-block row. These are the same step as the three-block row but centred
	/// between slots, e.g. -0.585, -0.195, 0.195, 0.585 with a step of 0.39.
	/// </summary>
	float window1_Part_3;
	float window2_Part_3;
	float window3_Part_3;
	float window4_Part_3;
	
	int beginning;

	/// <summary>
	/// Caches the child transforms once and picks the offsets for the current
	/// GameControl.deviceVersion. Nothing recomputes them later, so a deviceVersion change after
	/// Start has no effect here.
	/// </summary>
	void Start () {
		chinaBlock = transform;
		chinaBackground = transform.FindChild("ChinaBeginings");
		chinaBlock1 = transform.FindChild("China1");
		chinaBlock2 = transform.FindChild("China2");
		chinaBlock3 = transform.FindChild("China3");
		chinaBlock4 = transform.FindChild("China4");
		chinaBack = transform.FindChild("CastleBack");

		// Versions 1 and 2 double every version 0 value, and version 3 quadruples them, except
		// window4_Part_2, which is -3 for all three. Any other deviceVersion leaves all fields at
		// 0, so positionUp equals positionDown and the wrap shift is zero.
		if(GameControl.deviceVersion == 0){
			positionUp = 0.8f;
			positionDown = -0.8f;
			window1_Part_2 = -0.39f;
			window2_Part_2 = 0;
			window3_Part_2 = 0.39f;
			window4_Part_2 = -1.5f;
			window1_Part_3 = -0.585f;
			window2_Part_3 = -0.195f;
			window3_Part_3 = 0.195f;
			window4_Part_3 = 0.585f;
		}else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			positionUp = 1.6f;
			positionDown = -1.6f;
			window1_Part_2 = -0.78f;
			window2_Part_2 = 0;
			window3_Part_2 = 0.78f;
			window4_Part_2 = -3;
			window1_Part_3 = -1.17f;
			window2_Part_3 = -0.39f;
			window3_Part_3 = 0.39f;
			window4_Part_3 = 1.17f;
		}else if(GameControl.deviceVersion == 3){
			positionUp = 3.2f;
			positionDown = -3.2f;
			window1_Part_2 = -1.56f;
			window2_Part_2 = 0;
			window3_Part_2 = 1.56f;
			window4_Part_2 = -3;
			window1_Part_3 = -2.34f;
			window2_Part_3 = -0.78f;
			window3_Part_3 = 0.78f;
			window4_Part_3 = 2.34f;
		}
	}

	void Update () {
		// Both movement and relayout freeze until the game has started, and again while it is
		// paused or finished.
		if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused){

			// Adds GameControl.generalMovement to world y each frame, with no Time.deltaTime
			// factor. The speed per frame is exactly what GameControl supplies.
			chinaBlock.position = new Vector3(chinaBlock.position.x, chinaBlock.position.y + GameControl.generalMovement, chinaBlock.position.z);

			// The bound is tested on localPosition.y, while the move here and the wrap below write
			// world position.
			if(chinaBlock.localPosition.y > positionUp){

				//First Part
				if(GameControl.scoreMeters < GameControl.castleFirstChangeBackground){

					// First stage. Background and back sprite start hidden, so only the branch
					// below decides what is visible this wrap.
					chinaBackground.renderer.enabled = false;
					chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;

					// chinaRepeatBeginning makes every third wrap a background wrap. Counter 0
					// gives blocks and becomes 1, 1 gives blocks and becomes 2, and 2 gives the
					// China_Beginning_1 background and resets to 0.
					if(GameControl.chinaRepeatBeginning >= 2){
						chinaBackground.renderer.enabled = true;
						chinaBackground.GetComponent<tk2dAnimatedSprite>().Play("China_Beginning_1");
						StopRenderingObjects();
						GameControl.chinaRepeatBeginning = 0;
					}else{
						chinaBackground.renderer.enabled = false;
						// Only slots 1 and 2 are shown in this stage. Their positions are not set
						// here, so they keep whatever localPosition they already had.
						chinaBlock1.renderer.enabled = true;
						chinaBlock2.renderer.enabled = true;
						chinaBlock3.renderer.enabled = false;
						chinaBlock4.renderer.enabled = false;
						GameControl.chinaRepeatBeginning++;
					}

					// Called on background wraps too, with the blocks hidden. The green/normal
					// toggle in GameControl.selectWindowRandom therefore still flips every wrap of
					// this stage.
					SelectWindow1();
				}

				//Second Part
				else if(GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters < GameControl.castleSecondChangeBackground){

					// A score exactly equal to castleFirstChangeBackground or
					// castleSecondChangeBackground matches none of the three stage branches. The
					// layout then stays as it was, but the wrap below still happens. When
					// castleChangeOneTime is set, this wrap shows China_Beginning_2 instead of
					// blocks and clears the flag.
					if(GameControl.castleChangeOneTime){

						chinaBackground.renderer.enabled = true;
						chinaBackground.GetComponent<tk2dAnimatedSprite>().Play("China_Beginning_2");
						chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						// Rotation is reset to identity before the 180 degree Y turn. Slot 3
						// therefore always ends mirrored exactly once instead of toggling or
						// accumulating on repeated wraps.
						chinaBlock2.rotation = Quaternion.identity;
						chinaBlock3.rotation = Quaternion.identity;
						chinaBlock3.Rotate(0,180,0);
						StopRenderingObjects();
						GameControl.chinaRepeatBeginning = 0;
						GameControl.castleChangeOneTime = false;

					}else{

						// loadStageBackObjects selects the mode: false lays out a block row, true
						// advances the back-sprite sequence by one step.
						if(GameControl.loadStageBackObjects == false){
							chinaBackground.renderer.enabled = false;
							chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
							// The same rotation reset as the opening wrap, repeated on each block
							// wrap, so slot 3 stays mirrored and slot 2 unrotated.
							chinaBlock2.rotation = Quaternion.identity;
							chinaBlock3.rotation = Quaternion.identity;
							chinaBlock3.Rotate(0,180,0);
							chinaBlock1.renderer.enabled = true;
							chinaBlock2.renderer.enabled = true;
							chinaBlock3.renderer.enabled = true;
							chinaBlock4.renderer.enabled = false;
							// Positions are written on each wrap, so the three-block row never
							// depends on where stage one or stage three left the slots.
							chinaBlock1.localPosition = new Vector3(window1_Part_2, 0, 0);
							chinaBlock2.localPosition = new Vector3(window2_Part_2, 0, 0);
							chinaBlock3.localPosition = new Vector3(window3_Part_2, 0, 0);
							chinaBlock4.localPosition = new Vector3(window4_Part_2, 0, 0);

							// After a reset to 0, wraps with counter 0, 1 and 2 only increment.
							// The wrap with counter 3 sets castleChangeOneTime, so four block
							// wraps are followed by one China_Beginning_2 wrap.
							if(GameControl.chinaRepeatBeginning >= 3){
								GameControl.castleChangeOneTime = true;
								GameControl.chinaRepeatBeginning = 0;
							}else{
								GameControl.chinaRepeatBeginning++;
							}

							// With a limit of 20, counts 0 to 20 just increment over 21 wraps. The
							// wrap with count 21 still shows blocks and then switches mode, so
							// limit + 2 block wraps pass before the back sequence.
							if(GameControl.loadStageBackObjectsCount > GameControl.loadStageBackObjectsLimit){
								GameControl.loadStageBackObjectsCount = 0;
								GameControl.loadStageBackObjectsCountInside = 0;
								// Called while loadStageBackObjects is still false, so the limit
								// comes from the score-band table and sets how many wraps the
								// coming back sequence lasts. Count is zeroed first, so
								// RenderBackLevel2 starts at its opening frame.
								SelectStageBackLimit();
								GameControl.loadStageBackObjects = true;
							}else{
								GameControl.loadStageBackObjectsCount++;
							}
							// The row is chosen after the mode check, so the wrap that switches
							// modes still gets a fresh block row.
							SelectWindow2();
						}else{

							// Back mode. All blocks and the opening background are hidden, so only
							// chinaBack, made visible by RenderBackLevel2, shows this wrap.
							chinaBackground.renderer.enabled = false;
							StopRenderingObjects();
							RenderBackLevel2();

						}
					}
				}

				//Third Part
				else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground){

					// Third stage, the same pattern as the second. Here slot 4 is mirrored and
					// slot 3 is reset, while slots 1 and 2 keep whatever rotation they had.
					if(GameControl.castleChangeSecondTime){
						chinaBackground.renderer.enabled = true;
						chinaBackground.GetComponent<tk2dAnimatedSprite>().Play("China_Beginning_3");
						chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						chinaBlock3.rotation = Quaternion.identity;
						chinaBlock4.rotation = Quaternion.identity;
						chinaBlock4.Rotate(0,180,0);
						StopRenderingObjects();
						GameControl.chinaRepeatBeginning = 0;
						GameControl.castleChangeSecondTime = false;
					}else{

						if(GameControl.loadStageBackObjects == false){
							chinaBackground.renderer.enabled = false;
							chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
							// Resetting before rotating keeps slot 4 at exactly one 180 degree Y
							// turn, however many wraps repeat this.
							chinaBlock3.rotation = Quaternion.identity;
							chinaBlock4.rotation = Quaternion.identity;
							chinaBlock4.Rotate(0,180,0);
							chinaBlock1.renderer.enabled = true;
							chinaBlock2.renderer.enabled = true;
							chinaBlock3.renderer.enabled = true;
							chinaBlock4.renderer.enabled = true;
							// All four slots are shown at the evenly spaced four-block offsets.
							// Like stage two, positions are rewritten on each wrap.
							chinaBlock1.localPosition = new Vector3(window1_Part_3, 0, 0);
							chinaBlock2.localPosition = new Vector3(window2_Part_3, 0, 0);
							chinaBlock3.localPosition = new Vector3(window3_Part_3, 0, 0);
							chinaBlock4.localPosition = new Vector3(window4_Part_3, 0, 0); 

							// The threshold is 4 here instead of 3. Counters 0 to 4 give five
							// block wraps, then castleChangeSecondTime makes the next wrap show
							// China_Beginning_3.
							if(GameControl.chinaRepeatBeginning >= 4){
								GameControl.castleChangeSecondTime = true;
								GameControl.chinaRepeatBeginning = 0;
							}else{
								GameControl.chinaRepeatBeginning++;
							}

							// Same count-versus-limit switch as stage two, sharing the same
							// GameControl counters. A run that crosses from stage two into stage
							// three continues its count rather than restarting.
							if(GameControl.loadStageBackObjectsCount > GameControl.loadStageBackObjectsLimit){
								GameControl.loadStageBackObjectsCount = 0;
								GameControl.loadStageBackObjectsCountInside = 0;
								// The flag is still false at this call, so the limit is drawn from
								// the band matching the current score, e.g. 4 to 28 once the score
								// passes twice castleSecondChangeBackground.
								SelectStageBackLimit();
								GameControl.loadStageBackObjects = true;
							}else{
								GameControl.loadStageBackObjectsCount++;
							}
							SelectWindow3();
						}else{

							// Hides the opening background through its tk2dAnimatedSprite
							// component's renderer, then steps the stage-three back sequence.
							chinaBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
							StopRenderingObjects();
							RenderBackLevel3();

						}
					}
				}
				// Applied after every layout branch, including when no stage matched. On
				// deviceVersion 1 the group drops by -1.6 - 1.6 = -3.2, back to the lower bound
				// plus whatever overshoot it had past the top.
				chinaBlock.position = new Vector3(chinaBlock.position.x, chinaBlock.position.y + (positionDown - positionUp), chinaBlock.position.z);
			}
		}
	}

	/// <summary>
	/// Picks animations for slots 1 and 2. Each call flips GameControl.selectWindowRandom, so
	/// consecutive calls alternate between the Green and Normal clip sets regardless of which stage
	/// made the call.
	/// </summary>
	void SelectWindow1(){
		if(GameControl.selectWindowRandom == true){
			//Cada combinação é a mesma dentro do if. É a mesma combinação de prédios repetidas vezes
			switch(Random.Range(1,6)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;				
			}
			
			// The flip happens after the draw. The next call to any SelectWindow method uses the
			// Normal set.
			GameControl.selectWindowRandom = false;
		}else{			
			// Random.Range with int arguments excludes the maximum, so the draw is 1 to 5. Side_1
			// with Side_1 comes from cases 3, 4 and 5 (3 in 5), and each mixed pair has 1 in 5.
			switch(Random.Range(1,6)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;				
			}
			GameControl.selectWindowRandom = true;
		}
	}

	/// <summary>
	/// Picks animations for slots 1 to 3 of the three-block row, with the same green/normal
	/// alternation through GameControl.selectWindowRandom.
	/// </summary>
	void SelectWindow2(){
		if(GameControl.selectWindowRandom == true){
			//Cada combinação é a mesma dentro do if. É a mesma combinação de prédios repetidas vezes
			switch(Random.Range(1,11)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;				
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 6: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;	
			case 7: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;				
			case 8: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 9: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 10: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			}
			
			GameControl.selectWindowRandom = false;
		}else{
			// Normal counterpart with the same odds: Side_1, Middle_1, Side_1 half the time and
			// the other five combinations 1 in 10 each.
			switch(Random.Range(1,11)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;				
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 6: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;	
			case 7: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;				
			case 8: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 9: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 10: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			}
			GameControl.selectWindowRandom = true;
		}
	}

	/// <summary>
	/// Picks animations for all four slots of the four-block row. It alternates green and normal
	/// like the other two SelectWindow methods.
	/// </summary>
	void SelectWindow3(){
		if(GameControl.selectWindowRandom == true){
			//Cada combinação é a mesma dentro do if. É a mesma combinação de prédios repetidas vezes
			switch(Random.Range(1,15)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;				
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;
			case 6: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;				
			case 7: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 8: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				break;
			case 9: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 10: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 11: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 12: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 13: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			case 14: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Green_Side_1");
				break;
			}
			
			GameControl.selectWindowRandom = false;
		}else{
			// Normal counterpart with the same odds as the green switch above. Slot 4 is set in
			// every case, so all four slots always get a clip.
			switch(Random.Range(1,15)){
			case 1: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;				
			case 2: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;
			case 3: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 4: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 5: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;
			case 6: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;				
			case 7: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 8: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				break;
			case 9: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_2");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_2");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 10: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 11: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 12: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 13: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			case 14: 
				chinaBlock1.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				chinaBlock2.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock3.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Middle_1");
				chinaBlock4.GetComponent<tk2dAnimatedSprite>().Play("China_Normal_Side_1");
				break;
			}
			GameControl.selectWindowRandom = true;
		}
	}
	
	/// <summary>
	/// Turns off only the four block renderers. Callers handle chinaBackground and chinaBack
	/// themselves, since each stage shows a different one of them.
	/// </summary>
	void StopRenderingObjects(){
		chinaBlock1.renderer.enabled = false;
		chinaBlock2.renderer.enabled = false;
		chinaBlock3.renderer.enabled = false;
		chinaBlock4.renderer.enabled = false;
	}
	
	/// <summary>
	/// Advances the stage-two back sequence by one frame per wrap, indexed by
	/// GameControl.loadStageBackObjectsCount. It finishes by handing control back to block mode and
	/// drawing the next block-run length.
	/// </summary>
	void RenderBackLevel2(){
		// With a limit of 4 there is no middle stretch. The wraps with count 0, 1, 2 and 3 play
		// Open_1, Open_2, Close_1 and Close_2.
		if(GameControl.loadStageBackObjectsLimit == 4){
			
			if(GameControl.loadStageBackObjectsCount == 0){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Open_2");
				GameControl.loadStageBackObjectsCount++; 
			}else if(GameControl.loadStageBackObjectsCount == 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 3){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Close_2");
				// Closing wrap. Counters are zeroed and a new limit is drawn while
				// loadStageBackObjects is still true, so it comes from the 20 to 40 table and sets
				// the next run of block wraps before the flag turns false.
				GameControl.loadStageBackObjectsCount = 0;
				GameControl.loadStageBackObjectsCountInside = 0;
				SelectStageBackLimit();
				GameControl.loadStageBackObjects = false;
			}
		}else{
			
			// The general case spans exactly limit wraps. With limit 12, counts 0 and 1 open,
			// counts 2 to 9 play middle frames, count 10 plays Close_1 and count 11 plays Close_2.
			if(GameControl.loadStageBackObjectsCount == 0){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Open_2");
				GameControl.loadStageBackObjectsCount++; 
			}else if(GameControl.loadStageBackObjectsCount >= 2 && GameControl.loadStageBackObjectsCount < GameControl.loadStageBackObjectsLimit - 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				
				// loadStageBackObjectsCountInside cycles 0, 1, 2, 3, 0 and picks China_3_1 to
				// China_3_4 in turn. It is zeroed at each sequence start and end, so every
				// sequence begins at China_3_1.
				switch(GameControl.loadStageBackObjectsCountInside){
				case 0:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_1");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 1:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_2");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 2:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_3");
					GameControl.loadStageBackObjectsCountInside++;
					break; 
				case 3:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_4");
					GameControl.loadStageBackObjectsCountInside = 0;
					break;
				}				
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit - 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit - 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_3_Close_2");
				GameControl.loadStageBackObjectsCount = 0;
				GameControl.loadStageBackObjectsCountInside = 0;
				// Same order as the limit-4 branch: the next limit is drawn before the flag goes
				// false, so the gap before the next sequence is 20 to 40 counted wraps.
				SelectStageBackLimit();
				GameControl.loadStageBackObjects = false;
			}
		}
	}
	
	/// <summary>
	/// Stage-three copy of RenderBackLevel2, stepping China_4 clips instead of China_3 with
	/// identical counting. A change to the sequence rules needs making in both methods.
	/// </summary>
	void RenderBackLevel3(){
		if(GameControl.loadStageBackObjectsLimit == 4){
			
			// With limit 4 the four wraps play Open_1, Open_2, Close_1 and Close_2, with no middle
			// frames.
			if(GameControl.loadStageBackObjectsCount == 0){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Open_2");
				GameControl.loadStageBackObjectsCount++; 
			}else if(GameControl.loadStageBackObjectsCount == 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 3){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Close_2");
				// Closing wrap. Resets both counters and draws the next block-run length from the
				// 20 to 40 table before clearing loadStageBackObjects.
				GameControl.loadStageBackObjectsCount = 0;
				GameControl.loadStageBackObjectsCountInside = 0;
				SelectStageBackLimit();
				GameControl.loadStageBackObjects = false;
			}
		}else{
			
			if(GameControl.loadStageBackObjectsCount == 0){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Open_2");
				GameControl.loadStageBackObjectsCount++; 
			}else if(GameControl.loadStageBackObjectsCount >= 2 && GameControl.loadStageBackObjectsCount < GameControl.loadStageBackObjectsLimit - 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				
				// Same four-step cycle on loadStageBackObjectsCountInside, shared with stage two,
				// which is why both methods zero it when a sequence ends.
				switch(GameControl.loadStageBackObjectsCountInside){
				case 0:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_1");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 1:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_2");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 2:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_3");
					GameControl.loadStageBackObjectsCountInside++;
					break; 
				case 3:
					chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_4");
					GameControl.loadStageBackObjectsCountInside = 0;
					break;
				}				
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit - 2){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit - 1){
				chinaBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				chinaBack.GetComponent<tk2dAnimatedSprite>().Play("China_4_Close_2");
				GameControl.loadStageBackObjectsCount = 0;
				GameControl.loadStageBackObjectsCountInside = 0;
				SelectStageBackLimit();
				GameControl.loadStageBackObjects = false;
			}
		}
	}
	
	/// <summary>
	/// Draws GameControl.loadStageBackObjectsLimit. The table depends on the current flag. While
	/// loadStageBackObjects is false, the draw sets a back-sequence length that grows with score.
	/// While it is true, the draw sets the number of block wraps before the next sequence.
	/// </summary>
	void SelectStageBackLimit(){
		if(GameControl.loadStageBackObjects == false){
			// Stage-two band, with score strictly between the two thresholds. The draw is 0 to 2,
			// since the int maximum is excluded, giving 4, 8 or 12 with equal odds.
			if(GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters < GameControl.castleSecondChangeBackground){
				switch(Random.Range(0,3)){
				case 0: GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1: GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2: GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3: GameControl.loadStageBackObjectsLimit = 12;
					break;
				}
				
			}else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground * 2){
				switch(Random.Range(0,5)){
				case 0: GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1: GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2: GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3: GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4: GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5: GameControl.loadStageBackObjectsLimit = 20;
					break;
				}
			}else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground * 2 && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground * 3){
				switch(Random.Range(0,7)){
				case 0: GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1: GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2: GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3: GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4: GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5: GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6: GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7: GameControl.loadStageBackObjectsLimit = 28;
					break;
				}		
			}else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground * 3 && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground * 4){
				switch(Random.Range(0,9)){
				case 0: GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1: GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2: GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3: GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4: GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5: GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6: GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7: GameControl.loadStageBackObjectsLimit = 32;
					break;
				case 8: GameControl.loadStageBackObjectsLimit = 36;
					break;
				case 9: GameControl.loadStageBackObjectsLimit = 36;
					break;
				}		
			}else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground * 4){
				switch(Random.Range(0,11)){
				case 0: GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1: GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2: GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3: GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4: GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5: GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6: GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7: GameControl.loadStageBackObjectsLimit = 32;
					break;
				case 8: GameControl.loadStageBackObjectsLimit = 36;
					break;
				case 9: GameControl.loadStageBackObjectsLimit = 40;
					break;
				case 10: GameControl.loadStageBackObjectsLimit = 44;
					break;
				case 11: GameControl.loadStageBackObjectsLimit = 44;
					break;
				}		
			}
		}else{
			// Gap length after a back sequence, independent of score. The draw 0 to 5 gives 20,
			// 24, 28, 32, 36 or 40, and block mode then runs limit + 2 wraps before the next
			// sequence.
			switch(Random.Range(0,6)){
			case 0: GameControl.loadStageBackObjectsLimit = 20;
				break;
			case 1: GameControl.loadStageBackObjectsLimit = 24;
				break;
			case 2: GameControl.loadStageBackObjectsLimit = 28;
				break;
			case 3: GameControl.loadStageBackObjectsLimit = 32;
				break;
			case 4: GameControl.loadStageBackObjectsLimit = 36;
				break;
			case 5: GameControl.loadStageBackObjectsLimit = 40;
				break;
			case 6: GameControl.loadStageBackObjectsLimit = 40;
				break;
			}
		}
	}
}

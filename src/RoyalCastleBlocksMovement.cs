/*
 * Scrolls one castle wall segment and restyles it each time it wraps. Start caches the child
 * sprites and picks device-scaled spacing, and Update moves the segment by
 * GameControl.generalMovement each running frame; once its local y passes positionUp it is
 * decorated for the current score stage and shifted down by positionDown - positionUp. Decoration
 * is either a regular layout of random windows, bricks and cracks, or, while
 * GameControl.loadStageBackObjects is set, one step of a castleBack clip sequence from
 * RenderBackLevel2/3. Run lengths, step counters and stage flags live in static GameControl
 * fields, so every instance of this script shares them.
 */
using UnityEngine;

public class RoyalCastleBlocksMovement : MonoBehaviour
{
	//Moviment and position control
	//Scelling and rendering
	//For test porpouse
	private float		velocity;
	/// <summary>
	/// Local y the segment must exceed before it is restyled and wrapped; Start sets it to 0.8, 1.6
	/// or 3.2 depending on deviceVersion.
	/// </summary>
	private float		positionUp;
	/// <summary>
	/// Used only to form the wrap distance positionDown - positionUp, for example -0.8 - 0.8 = -1.6
	/// for deviceVersion 0, which Update adds to the segment's y after restyling.
	/// </summary>
	private float		positionDown;
	
	//this object MB
	private	Transform	castleBlock;
	/// <summary>
	/// Child sprites found by name in Start; Start and the later helpers read their renderers
	/// directly, so each named child has to exist under this object.
	/// </summary>
	private	Transform	castleLine;
	private	Transform 	castleBackground;
	/// <summary>
	/// Animated sprite that stands in for the wall during back-object runs; RenderBackLevel2/3
	/// enable and animate it, and every regular layout in Update disables it again.
	/// </summary>
	private	Transform	castleBack;
	private Transform	castleWindow1;
	private Transform	castleWindow2;
	private Transform	castleWindow3;
	private Transform	castleWindow4;
	/// <summary>
	/// Local x of windows 1 to 4 in the stage 2 layout; for deviceVersion 0 windows 1 to 3 sit
	/// 0.355 apart around the centre and window 4 gets its own value. Versions 1 and 2 use exactly
	/// double these numbers and version 3 four times them.
	/// </summary>
	private float		window1_Part_2;
	private float		window2_Part_2;
	private float		window3_Part_2;
	private float		window4_Part_2;
	/// <summary>
	/// Stage 3 window x positions: four windows symmetric around 0, at ±0.175 and ±0.53 for
	/// deviceVersion 0, so neighbours are 0.355 apart just as in stage 2.
	/// </summary>
	private float		window1_Part_3;
	private float		window2_Part_3;
	private float		window3_Part_3;
	private float		window4_Part_3;
	
	//Brick Control
	private Transform	brickLeft1;
	/// <summary>
	/// Six left and six right brick sprites under the Bricks child; each brick layout re-enables
	/// all twelve and gives every one a fresh random position.
	/// </summary>
	private Transform	brickLeft2;
	private Transform	brickLeft3;
	private Transform	brickLeft4;
	private Transform	brickLeft5;
	private Transform	brickLeft6;
	
	private Transform	brickRight1;
	private Transform	brickRight2;
	private Transform	brickRight3;
	private Transform	brickRight4;
	private Transform	brickRight5;
	private Transform	brickRight6;
	/// <summary>
	/// Outer edge of the brick x band for each stage; bricks land between 0.2 and this distance
	/// from the centre, so the band widens from stage 1 to 3 (0.4, 0.54, 0.69 for deviceVersion 0).
	/// </summary>
	private float		firstBrickAreaX;
	private float		secondBrickAreaX;
	private float		thirdBrickAreaX;
	
	//Crack Control
	private Transform	hitLeft;
	/// <summary>
	/// Crack sprites on either side of the segment; SelectHit shows at most one of them at a time.
	/// </summary>
	private Transform	hitRight;
	/// <summary>
	/// Distance from the centre used for the crack x in stages 2 and 3: hitRight is placed at
	/// +value and hitLeft at -value. Stage 1 never moves the cracks.
	/// </summary>
	private float		secondHitAreaX;
	private float		thirdHitAreaX;
	/// <summary>
	/// Number of recycles since the last crack check; Update compares it with hitValidation.
	/// </summary>
	private int			hitCount;
	/// <summary>
	/// Recycles to wait before the next crack roll; Random.Range(4,10) with int arguments yields 4
	/// to 9 because the upper bound is exclusive.
	/// </summary>
	private int			hitValidation;
	
	/// <summary>
	/// Caches the children, picks device-dependent constants and resets the shared stage flags.
	/// Unity runs Start before the first Update of an enabled component, so the cached transforms
	/// are in place before any movement.
	/// </summary>
	void Start()
	{
		//Variables -------------
		//castle this object
		castleBlock			= this.transform;
		// FindChild looks up direct children by name here; the brick lookups further down pass a
		// path through the Bricks child instead.
		castleLine			= this.transform.FindChild("CastleLine");
		castleBackground	= this.transform.FindChild("CastleBackground");
		castleBack			= this.transform.FindChild("CastleBack");
		
		// Four window sprites; the stage 1 layout shows two, stage 2 three and stage 3 four, and
		// stages 2 and 3 place them by x alone.
		castleWindow1	= this.transform.FindChild("CastleWindow1");
		castleWindow2	= this.transform.FindChild("CastleWindow2");
		castleWindow3	= this.transform.FindChild("CastleWindow3");
		castleWindow4	= this.transform.FindChild("CastleWindow4");
		
		// Constants scale with GameControl.deviceVersion: versions 1 and 2 double every version 0
		// value and version 3 quadruples it. Any other value leaves all these floats at 0, so
		// positionUp is 0 and the wrap distance is 0.
		if(GameControl.deviceVersion == 0){
			//positions comom in all stages
			positionUp              = 0.8f;
			positionDown            = -0.8f;
			//different positions for each stage
			window1_Part_2     		= -0.355f;
			window2_Part_2			= 0f;
			window3_Part_2			= 0.355f;
			window4_Part_2          = -1.5f;

			window1_Part_3     		= -0.53f;
			window2_Part_3			= -0.175f;
			window3_Part_3			= 0.175f;
			window4_Part_3          = 0.53f;
			
			//Brick Variables
			//Positions the bricks could apper for stage 1
			firstBrickAreaX			= 0.4f;
			//Positions the bricks could apper for stage 2
			secondBrickAreaX		= 0.54f;
			//Positions the bricks could apper for stage 3
			thirdBrickAreaX			= 0.69f;
			
			//Crack Variables
			//Positions the cracks could apper for stage 2
			secondHitAreaX			= 0.535f;
			//Positions the cracks could apper for stage 3
			thirdHitAreaX			= 0.68f;
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2){
			//positions comom in all stages
			positionUp              = 1.6f;
			positionDown            = -1.6f;
			//different positions for each stage
			window1_Part_2     		= -0.71f;
			window2_Part_2			= 0f;
			window3_Part_2			= 0.71f;
			window4_Part_2          = -3f;
			
			window1_Part_3     		= -1.06f;
			window2_Part_3			= -0.35f;
			window3_Part_3			= 0.35f;
			window4_Part_3          = 1.06f;
			//Brick Variables
			//Positions the bricks could apper for stage 1
			firstBrickAreaX			= 0.8f;
			//Positions the bricks could apper for stage 2
			secondBrickAreaX		= 1.08f;
			//Positions the bricks could apper for stage 3
			thirdBrickAreaX			= 1.38f;
			
			//Crack Variables
			//Positions the cracks could apper for stage 2
			secondHitAreaX			= 1.07f;
			//Positions the cracks could apper for stage 3
			thirdHitAreaX			= 1.36f;
		}
		else if(GameControl.deviceVersion == 3){
			//positions comom in all stages
			positionUp              = 3.2f;
			positionDown            = -3.2f;
			//different positions for each stage
			window1_Part_2     		= -1.42f;
			window2_Part_2			= 0f;
			window3_Part_2			= 1.42f;
			window4_Part_2          = -6f;
			
			window1_Part_3     		= -2.12f;
			window2_Part_3			= -0.7f;
			window3_Part_3			= 0.7f;
			window4_Part_3          = 2.12f;
			//Brick Variables
			//Positions the bricks could apper for stage 1
			firstBrickAreaX			= 1.6f;
			//Positions the bricks could apper for stage 2
			secondBrickAreaX		= 2.16f;
			//Positions the bricks could apper for stage 3
			thirdBrickAreaX			= 2.76f;
			
			//Crack Variables
			//Positions the cracks could apper for stage 2
			secondHitAreaX			= 2.14f;
			//Positions the cracks could apper for stage 3
			thirdHitAreaX			= 2.72f;
		}
		
		//Brick Instantiate
		brickLeft1		= this.transform.FindChild("Bricks/BrickLeft1");
		// Paths go through the Bricks child; the twelve bricks already exist and are only
		// repositioned and toggled by this script.
		brickLeft2		= this.transform.FindChild("Bricks/BrickLeft2");
		brickLeft3		= this.transform.FindChild("Bricks/BrickLeft3");
		brickLeft4		= this.transform.FindChild("Bricks/BrickLeft4");
		brickLeft5		= this.transform.FindChild("Bricks/BrickLeft5");
		brickLeft6		= this.transform.FindChild("Bricks/BrickLeft6");
		
		brickRight1		= this.transform.FindChild("Bricks/BrickRight1");
		brickRight2		= this.transform.FindChild("Bricks/BrickRight2");
		brickRight3		= this.transform.FindChild("Bricks/BrickRight3");
		brickRight4		= this.transform.FindChild("Bricks/BrickRight4");
		brickRight5		= this.transform.FindChild("Bricks/BrickRight5");
		brickRight6		= this.transform.FindChild("Bricks/BrickRight6");
		
		//Cracks
		hitRight		= this.transform.FindChild("CastleHitRight");
		// Both cracks start hidden; SelectHit is the only place that shows one.
		hitRight.renderer.enabled = false;
		hitLeft			= this.transform.FindChild("CastleHitLeft");
		hitLeft.renderer.enabled = false;
		
		// Crack counting starts fresh; with hitValidation between 4 and 9, the first crack roll
		// comes on the 4th to 9th recycle.
		hitCount		= 0;
		hitValidation	= Random.Range(4,10);
		
		// These GameControl statics are shared by everything that reads them; resetting them here
		// lets the one-time stage 2 and stage 3 transitions fire again and makes the first window
		// layout use the Castle_Window_5 to 8 set with the castle line visible.
		GameControl.castleChangeOneTime			= true;
		GameControl.castleChangeSecondTime		= true;
		GameControl.selectWindowRandom			= false;
	}

	/// <summary>
	/// Does nothing unless the game has started, is not finished and is not paused; movement,
	/// restyling and wrapping all wait otherwise.
	/// </summary>
	void Update()
	{
		// The segment's y grows by generalMovement every running frame. Restyling happens only on
		// a frame where its local y is above positionUp, and the segment is moved down by the wrap
		// distance in that same frame, so one crossing triggers one restyle.
		if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused){
			//changes castle block position each frame
			castleBlock.position = new Vector3(
				castleBlock.position.x,
				castleBlock.position.y + GameControl.generalMovement,
				castleBlock.position.z
				);
			//renders the blocks if is sucessfully if is not out of camera
			if(castleBlock.localPosition.y > positionUp){
				//selects background render
				//first stage selection
				if(GameControl.scoreMeters < GameControl.castleFirstChangeBackground){
					//Castle Background selection (animated sprite)
					castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
					// Stage 1 layout: the plain background plus bricks and two windows. Stage
					// choice uses strict comparisons, so a scoreMeters exactly equal to
					// castleFirstChangeBackground or castleSecondChangeBackground matches no stage
					// branch and the segment keeps its previous look, while crack counting and the
					// wrap still run.
					castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
					castleBackground.GetComponent<tk2dAnimatedSprite>().Play("Castle_Background");
					// Background width grows with the stage: 0.62 here, 0.812 in regular stage 2
					// segments and 1.0 in stage 3 and in both transition clips.
					castleBackground.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(0.62f, 1.01f, 1.00f);
					
					// Bricks are placed before windows; SelectWindow1 also flips the shared window
					// flag, so the next layout in any stage uses the other clip set.
					SelectBricks1();
					SelectWindow1();
				}
				//second stage selection
				else if(GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters < GameControl.castleSecondChangeBackground){
					//if is the first change from block1 to block2
					if(GameControl.castleChangeOneTime == true){
						//background selection
						castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						// First recycle after passing castleFirstChangeBackground: shows the
						// Castle_Beginning_2 clip with every window, brick, line and crack hidden,
						// then clears castleChangeOneTime so this branch cannot run again until
						// Start resets it.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
						castleBackground.GetComponent<tk2dAnimatedSprite>().Play("Castle_Beginning_2");
						castleBackground.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(1.00f, 1.01f, 1.00f);
						//stops all objects in this stage and in the lower (castle line, windows, bricks in all sections and hit in all sections)
						StopRenderingObjects();
						//now back objects and never objects of this stage will be selected again
						GameControl.castleChangeOneTime = false;
					}
					//if isn´t the first change, the other things run normally
					else if(GameControl.loadStageBackObjects == false){
						//background selection
						castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						// Regular stage 2 segment, used while no back run is active: wider
						// background, castle line and windows moved to the three-window layout,
						// cracks moved out to secondHitAreaX, then fresh bricks and windows.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
						castleBackground.GetComponent<tk2dAnimatedSprite>().Play("Castle_Background");
						castleBackground.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(0.812f, 1.01f, 1.00f);
						
						// Line width for the three-window layout; stage 3 sets the same sprite to
						// 1.03.
						castleLine.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(0.83f, 1f, -0.01f);
						// Windows keep y -0.05 and z -0.01 in every layout and only x changes,
						// taken from the device-scaled window*_Part_2 fields. Window 4 is moved as
						// well, but SelectWindow2 neither shows nor animates it, so it keeps its
						// last renderer state.
						castleWindow1.localPosition = new Vector3(window1_Part_2, -0.05f, -0.01f);
						castleWindow2.localPosition	= new Vector3(window2_Part_2, -0.05f, -0.01f);
						castleWindow3.localPosition = new Vector3(window3_Part_2, -0.05f, -0.01f);
						castleWindow4.localPosition = new Vector3(window4_Part_2, -0.05f, -0.01f);
						
						// Only x is changed; y and z are copied from the current local position.
						// The right crack goes to +secondHitAreaX and the left to -secondHitAreaX,
						// ±0.535 for deviceVersion 0.
						hitRight.localPosition		= new Vector3(secondHitAreaX, hitRight.localPosition.y, hitRight.localPosition.z);
						hitLeft.localPosition		= new Vector3(-secondHitAreaX, hitLeft.localPosition.y, hitLeft.localPosition.z);
						
						// Brick band for stage 2 reaches secondBrickAreaX from the centre, and the
						// window clip set alternates through the shared flag.
						SelectBricks2();
						SelectWindow2();
						
						// Counts regular segments until a back run: the count resets only once it
						// exceeds loadStageBackObjectsLimit, so with limit L the counts 0 to L are
						// incremented and the segment at count L+1 starts the run, L+2 regular
						// segments in all. For L = 20 that is 22, the last still drawn normally.
						if(GameControl.loadStageBackObjectsCount > GameControl.loadStageBackObjectsLimit){
							//resets back stage objects count
							GameControl.loadStageBackObjectsCount			= 0;
							// Both the step count and the inner clip index restart, so the back
							// run begins at its first opening clip and its loop begins at the
							// first looping clip.
							GameControl.loadStageBackObjectsCountInside		= 0;
							// Called while loadStageBackObjects is still false, so
							// SelectStageBackLimit takes its score-based branch and the new limit
							// becomes the number of steps in the back run about to start.
							SelectStageBackLimit();
							// From the next recycle on, this stage takes the back-run branch below
							// instead of the regular layout.
							GameControl.loadStageBackObjects				= true;
						}
						else{
							// Count is still at most the limit, so another regular segment
							// follows.
							GameControl.loadStageBackObjectsCount++;
						}
					}
					else{
						// Back-run segment: the regular background and every window, brick, line
						// and crack are hidden on each recycle, and RenderBackLevel2 shows
						// castleBack with the clip for the current step; it clears
						// loadStageBackObjects itself when the run ends.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						StopRenderingObjects();
						//renders animated sprite according with the limit sorted
						RenderBackLevel2();
					}
				}
				//third stage selection
				else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground){
					//if is the first change from block2 to block3
					if(GameControl.castleChangeSecondTime == true){
						//background selection
						castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						// First recycle after passing castleSecondChangeBackground: same pattern
						// as the stage 2 transition with the Castle_Beginning_3 clip, guarded by
						// castleChangeSecondTime. The run counters and loadStageBackObjects are
						// left as they are, so a back run active at the change carries on with
						// stage 3 clips.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
						castleBackground.GetComponent<tk2dAnimatedSprite>().Play("Castle_Beginning_3");
						castleBackground.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(1.00f, 1.01f, 1.00f);
						//stops all objects in this stage and in the lower (castle line, windows, bricks in all sections, hit in all sections and stage back)
						StopRenderingObjects();
						//now back objects and never objects of this stage will be selected again
						GameControl.castleChangeSecondTime = false;
					}
					//if isn´t the first change, the other things run normally
					else if(GameControl.loadStageBackObjects == false){
						//background selection
						castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						// Regular stage 3 segment: background at full width, the four-window
						// layout from window*_Part_3, cracks at thirdHitAreaX and the widest brick
						// band.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
						castleBackground.GetComponent<tk2dAnimatedSprite>().Play("Castle_Background");
						castleBackground.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(1.00f, 1.01f, 1.0f);
						
						// Line x scale 1.03, wider than the 0.83 of the stage 2 layout.
						castleLine.GetComponent<tk2dAnimatedSprite>().scale = new Vector3(1.03f, 1.0f, -0.01f);
						castleWindow1.localPosition = new Vector3(window1_Part_3, -0.05f, -0.01f);
						castleWindow2.localPosition	= new Vector3(window2_Part_3, -0.05f, -0.01f);
						castleWindow3.localPosition = new Vector3(window3_Part_3, -0.05f, -0.01f);
						castleWindow4.localPosition = new Vector3(window4_Part_3, -0.05f, -0.01f);
						
						// Cracks move further out than in stage 2, ±0.68 against ±0.535 for
						// deviceVersion 0.
						hitRight.localPosition		= new Vector3(thirdHitAreaX, hitRight.localPosition.y, hitRight.localPosition.z);
						hitLeft.localPosition		= new Vector3(-thirdHitAreaX, hitLeft.localPosition.y, hitLeft.localPosition.z);
						
						SelectBricks3();
						SelectWindow3();
						
						// Same counting rule as stage 2: L+2 regular segments before a back run,
						// whose length SelectStageBackLimit then draws from score buckets measured
						// in multiples of castleSecondChangeBackground.
						if(GameControl.loadStageBackObjectsCount > GameControl.loadStageBackObjectsLimit){
							//resets back stage objects count
							GameControl.loadStageBackObjectsCount			= 0;
							GameControl.loadStageBackObjectsCountInside		= 0;
							SelectStageBackLimit();
							GameControl.loadStageBackObjects				= true;
						}
						else{
							GameControl.loadStageBackObjectsCount++;
						}
					}
					else{
						// RenderBackLevel3 runs the same step order with the Castle_4 clip family
						// instead of Castle_3.
						castleBackground.GetComponent<tk2dAnimatedSprite>().renderer.enabled = false;
						StopRenderingObjects();
						//renders animated sprite according with the limit sorted
						RenderBackLevel3();
					}
				}
				//hit selection
				hitCount++;
				// Crack counting advances on every recycle in every stage, including transitions
				// and back runs. On reaching hitValidation the count goes back to 0 either way,
				// but a crack is rolled, and hitValidation redrawn, only when no back run is
				// active; during a back run the cracks stay hidden by StopRenderingObjects.
				if(hitCount >= hitValidation){
					if(GameControl.loadStageBackObjects == false){
						//render embient stage back if is not rendering already
						SelectHit();
					}
					// After the crack step the segment drops by positionDown - positionUp, for
					// deviceVersion 0 from just above 0.8 to just above -0.8, so the same object
					// re-enters carrying its new decoration.
					hitCount = 0;
				}
				//block position reset
				castleBlock.position = new Vector3(
					castleBlock.position.x,
					castleBlock.position.y + (positionDown - positionUp),
					castleBlock.position.z
				);
			}
		}
	}
	//Other stage functions
	void SelectWindow1(){
		// Two-window layout for stage 1. Shows windows 1 and 2, picks clips for both from one of
		// two clip sets, and flips the shared GameControl.selectWindowRandom so consecutive calls
		// alternate between the sets; the castle line is hidden with the first set and shown with
		// the second.
		castleWindow1.renderer.enabled				= true;
		castleWindow2.renderer.enabled				= true;
		
		// Flag true uses the Castle_Window_1 to 4 clips. Random.Range(1,16) on ints gives 1 to 15:
		// cases 1 to 6 give one window clip 1, 2 or 3 and the other clip 4, and cases 7 to 15 give
		// both clip 4, so that pair comes up 9 times in 15.
		if(GameControl.selectWindowRandom == true){
			switch(Random.Range(1,16)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 15:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			}
			// The line is hidden with this clip set and the flag is cleared, so the next window
			// call, in whichever stage, takes the other branch.
			castleLine.renderer.enabled	= false;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = false;
		}
		else{
			// Flag false mirrors the table above with clips 5, 6 and 7 in place of 1, 2 and 3 and
			// clip 8 in place of 4; again 9 draws in 15 give both windows clip 8.
			switch(Random.Range(1,16)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 15:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			}
			// Shown here and hidden in the other branch, so the castle line appears on every
			// second layout.
			castleLine.renderer.enabled	= true;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = true;
		}
	}
	/// <summary>
	/// Three-window layout for stage 2, with the same alternation between the clip 1 to 4 and clip
	/// 5 to 8 sets and the same castle line toggling as SelectWindow1. Window 4 is left untouched.
	/// </summary>
	void SelectWindow2(){
		castleWindow1.renderer.enabled				= true;
		castleWindow2.renderer.enabled				= true;
		castleWindow3.renderer.enabled				= true;
		
		if(GameControl.selectWindowRandom == true){
			// Random.Range(1,15) gives 1 to 14. Cases 1 to 9 put clip 1, 2 or 3 on exactly one of
			// the three windows, each window and clip pairing once, and cases 10 to 14 put clip 4
			// on all three, so 5 draws in 14 give a uniform row.
			switch(Random.Range(1,15)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			}
			// Hidden line and cleared flag, exactly as in SelectWindow1.
			castleLine.renderer.enabled	= false;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = false;
		}
		else{
			// Same 14-way table with clips 5, 6 and 7 standing in for 1, 2 and 3 and clip 8 for
			// clip 4.
			switch(Random.Range(1,15)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			}
			castleLine.renderer.enabled	= true;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = true;
		}
	}
	/// <summary>
	/// Four-window layout for stage 3; shows all four windows and follows the same alternating
	/// two-set pattern and line toggling as the other window selectors.
	/// </summary>
	void SelectWindow3(){
		castleWindow1.renderer.enabled				= true;
		castleWindow2.renderer.enabled				= true;
		castleWindow3.renderer.enabled				= true;
		castleWindow4.renderer.enabled				= true;
		
		if(GameControl.selectWindowRandom == true){
			// Random.Range(1,20) gives 1 to 19. Cases 1 to 12 give each of the four windows each
			// of clips 1, 2 and 3 once while the other three play clip 4, and cases 13 to 19 play
			// clip 4 on all four, 7 draws in 19.
			switch(Random.Range(1,20)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_1");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_2");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_3");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 15:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 16:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 17:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 18:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			case 19:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_4");
				break;
			}
			castleLine.renderer.enabled	= false;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = false;
		}
		else{
			// Mirror table with clips 5, 6 and 7 for the single odd window and clip 8 for the
			// rest; 7 draws in 19 give clip 8 on all four.
			switch(Random.Range(1,20)){
			case 1:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 2:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 3:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 4:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_5");
				break;
			case 5:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 6:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 7:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 8:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_6");
				break;
			case 9:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 10:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 11:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 12:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_7");
				break;
			case 13:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 14:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 15:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 16:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 17:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 18:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			case 19:
				castleWindow1.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow2.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow3.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				castleWindow4.GetComponent<tk2dAnimatedSprite>().Play("Castle_Window_8");
				break;
			}
			castleLine.renderer.enabled	= true;
			//alternates selectWindowsRandom 
			GameControl.selectWindowRandom = true;
		}
	}
	
	/// <summary>
	/// Scatters the twelve bricks for stage 1: left bricks get x between -firstBrickAreaX and -0.2,
	/// right bricks use the mirrored bounds firstBrickAreaX and 0.2, and every brick gets y between
	/// -0.33 and 0.28. For deviceVersion 0 a left brick lands between -0.4 and -0.2.
	/// </summary>
	void SelectBricks1(){
		//pt 1 left
		brickLeft1.renderer.enabled			= true;
		// The float overload of Random.Range is used, so positions are continuous and bricks may
		// overlap; z is taken from the segment's own world z.
		brickLeft1.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickLeft2.renderer.enabled			= true;
		brickLeft2.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickLeft3.renderer.enabled			= true;
		brickLeft3.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickLeft4.renderer.enabled			= true;
		brickLeft4.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickLeft5.renderer.enabled			= true;
		brickLeft5.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickLeft6.renderer.enabled			= true;
		brickLeft6.localPosition			= new Vector3(Random.Range(-firstBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		
		//PT Right
		//pt 1
		brickRight1.renderer.enabled		= true;
		brickRight1.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickRight2.renderer.enabled		= true;
		brickRight2.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickRight3.renderer.enabled 		= true;
		brickRight3.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickRight4.renderer.enabled		= true;
		brickRight4.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickRight5.renderer.enabled		= true;
		brickRight5.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickRight6.renderer.enabled		= true;
		brickRight6.localPosition			= new Vector3(Random.Range(firstBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
	}
	/// <summary>
	/// Same scatter as SelectBricks1 with the wider secondBrickAreaX band, for example left x
	/// between -0.54 and -0.2 for deviceVersion 0; the 0.2 inner bound and the y band are the same
	/// in every stage.
	/// </summary>
	void SelectBricks2(){
		//pt 1 left
		brickLeft1.renderer.enabled			= true;
		brickLeft1.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickLeft2.renderer.enabled			= true;
		brickLeft2.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickLeft3.renderer.enabled			= true;
		brickLeft3.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickLeft4.renderer.enabled			= true;
		brickLeft4.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickLeft5.renderer.enabled			= true;
		brickLeft5.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickLeft6.renderer.enabled			= true;
		brickLeft6.localPosition			= new Vector3(Random.Range(-secondBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		
		//PT Right
		//pt 1
		brickRight1.renderer.enabled		= true;
		// Right side again uses mirrored bounds, secondBrickAreaX and 0.2.
		brickRight1.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickRight2.renderer.enabled		= true;
		brickRight2.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickRight3.renderer.enabled 		= true;
		brickRight3.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickRight4.renderer.enabled		= true;
		brickRight4.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickRight5.renderer.enabled		= true;
		brickRight5.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickRight6.renderer.enabled		= true;
		brickRight6.localPosition			= new Vector3(Random.Range(secondBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
	}
	/// <summary>
	/// Widest scatter, reaching thirdBrickAreaX from the centre (0.69 for deviceVersion 0, 2.76 for
	/// deviceVersion 3).
	/// </summary>
	void SelectBricks3(){
		//pt 1 left
		brickLeft1.renderer.enabled			= true;
		brickLeft1.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickLeft2.renderer.enabled			= true;
		brickLeft2.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickLeft3.renderer.enabled			= true;
		brickLeft3.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickLeft4.renderer.enabled			= true;
		brickLeft4.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickLeft5.renderer.enabled			= true;
		brickLeft5.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickLeft6.renderer.enabled			= true;
		brickLeft6.localPosition			= new Vector3(Random.Range(-thirdBrickAreaX, -0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		
		//PT Right
		//pt 1
		brickRight1.renderer.enabled		= true;
		brickRight1.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 2
		brickRight2.renderer.enabled		= true;
		brickRight2.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 3
		brickRight3.renderer.enabled 		= true;
		brickRight3.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 4
		brickRight4.renderer.enabled		= true;
		brickRight4.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 5
		brickRight5.renderer.enabled		= true;
		brickRight5.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);
		//pt 6
		brickRight6.renderer.enabled		= true;
		brickRight6.localPosition			= new Vector3(Random.Range(thirdBrickAreaX, 0.2f), Random.Range(-0.33f, 0.28f), this.transform.position.z);		
	}
	
	/// <summary>
	/// Rolls the crack for this recycle: Random.Range(1,5) gives 1 to 4, so the left crack shows 1
	/// time in 4, the right crack 1 time in 4 and neither 2 times in 4. A shown crack plays
	/// Castle_Hit_1 or Castle_Hit_2, and the crack on the other side is hidden.
	/// </summary>
	void SelectHit(){
		switch(Random.Range(1,5)){
		case 1:
			//Left
			hitLeft.renderer.enabled	= true;
			hitRight.renderer.enabled	= false;
			
			// Random.Range(1,3) gives 1 or 2, one per clip, so both clips are equally likely.
			switch(Random.Range(1,3)){
			case 1:
				hitLeft.GetComponent<tk2dAnimatedSprite>().Play("Castle_Hit_1");
				break;
			case 2:
				hitLeft.GetComponent<tk2dAnimatedSprite>().Play("Castle_Hit_2");
				break;
			}
			break;
		case 2:
			//Right
			hitLeft.renderer.enabled	= false;
			hitRight.renderer.enabled	= true;
			
			switch(Random.Range(1,3)){
			case 1:
				hitRight.GetComponent<tk2dAnimatedSprite>().Play("Castle_Hit_1");
				break;
			case 2:
				hitRight.GetComponent<tk2dAnimatedSprite>().Play("Castle_Hit_2");
				break;
			}
			break;
		// Cases 3 and 4 both hide both cracks, which is why no crack is twice as likely as either
		// side.
		case 3:
			//None
			hitLeft.renderer.enabled	= false;
			hitRight.renderer.enabled	= false;
			break;
		case 4:
			//None
			hitLeft.renderer.enabled	= false;
			hitRight.renderer.enabled	= false;
			break;
		}
		// The wait is redrawn after every roll, including no-crack rolls, so the next roll comes 4
		// to 9 recycles later.
		hitValidation = Random.Range(4,10);
	}
	
	/// <summary>
	/// Hides the castle line, all four windows, all twelve bricks and both cracks, leaving the two
	/// background sprites to the caller. Update calls it at both stage transitions and on every
	/// back-run segment, so none of the regular decorations stay visible while castleBack is shown.
	/// </summary>
	void StopRenderingObjects(){
		castleLine.renderer.enabled				= false;
		castleWindow1.renderer.enabled			= false;
		castleWindow2.renderer.enabled			= false;
		castleWindow3.renderer.enabled			= false;
		castleWindow4.renderer.enabled			= false;
		brickLeft1.renderer.enabled				= false;
		brickLeft2.renderer.enabled				= false;
		brickLeft3.renderer.enabled				= false;
		brickLeft4.renderer.enabled				= false;
		brickLeft5.renderer.enabled				= false;
		brickLeft6.renderer.enabled				= false;
		brickRight1.renderer.enabled			= false;
		brickRight2.renderer.enabled			= false;
		brickRight3.renderer.enabled			= false;
		brickRight4.renderer.enabled			= false;
		brickRight5.renderer.enabled			= false;
		brickRight6.renderer.enabled			= false;
		// Cracks are included, so a crack shown by SelectHit disappears at stage transitions and
		// stays hidden through every back run.
		hitRight.renderer.enabled				= false;
		hitLeft.renderer.enabled				= false;
	}
	
	/// <summary>
	/// Advances the stage 2 back run by one clip per call, using
	/// GameControl.loadStageBackObjectsCount as the step. It plays two opening clips, then for long
	/// runs cycles Castle_3_1 to Castle_3_4, then two closing clips; the last step resets the
	/// counters, draws the next regular-run length and clears loadStageBackObjects so Update
	/// returns to regular segments.
	/// </summary>
	void RenderBackLevel2(){
		// A limit of 4 leaves no room for a loop, so the four steps are just open 1, open 2, close
		// 1, close 2.
		if(GameControl.loadStageBackObjectsLimit == 4){
			if(GameControl.loadStageBackObjectsCount == 0){
				// castleBack is enabled again on each step because every regular segment in Update
				// disables it.
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Open_1");
				// The step advances once per recycle, so each clip covers one pass of the segment.
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Open_2");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 3){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Close_2");
				// End of the run: both counters restart for the regular segments that follow.
				GameControl.loadStageBackObjectsCount			= 0;
				GameControl.loadStageBackObjectsCountInside		= 0;
				// Called while loadStageBackObjects is still true, so SelectStageBackLimit takes
				// its other branch and picks 20 to 40, which then caps the regular-segment count
				// in Update.
				SelectStageBackLimit();
				GameControl.loadStageBackObjects				= false;
			}
		}
		else{
			// For any other limit L the steps are 0 and 1 opening, 2 to L-3 looping, L-2 and L-1
			// closing, L steps in all. With L = 12, steps 2 to 9 play Castle_3_1, 3_2, 3_3 and 3_4
			// twice, then steps 10 and 11 close.
			if(GameControl.loadStageBackObjectsCount == 0){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Open_2");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount >= 2 && GameControl.loadStageBackObjectsCount < GameControl.loadStageBackObjectsLimit-2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				// loadStageBackObjectsCountInside picks the looping clip and wraps from 3 to 0;
				// keeping it in GameControl carries the cycle position from one recycle to the
				// next.
				switch(GameControl.loadStageBackObjectsCountInside){
				case 0:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_1");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 1:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_2");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 2:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_3");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 3:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_4");
					// After Castle_3_4 the index returns to 0 so the four clips repeat in order.
					GameControl.loadStageBackObjectsCountInside = 0;
					break;
				}
				// The step count advances on every loop step whichever clip was played.
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit-2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit-1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_3_Close_2");
				GameControl.loadStageBackObjectsCount			= 0;
				GameControl.loadStageBackObjectsCountInside		= 0;
				// Same hand-off as the four-step run: the next limit is drawn while the flag is
				// still true, then the flag is cleared.
				SelectStageBackLimit();
				GameControl.loadStageBackObjects				= false;
			}
		}
	}
	
	/// <summary>
	/// Same step sequence as RenderBackLevel2 with the Castle_4 clip family, used for back runs
	/// once scoreMeters is past castleSecondChangeBackground.
	/// </summary>
	void RenderBackLevel3(){
		// Four-step run without a loop, as in RenderBackLevel2.
		if(GameControl.loadStageBackObjectsLimit == 4){
			if(GameControl.loadStageBackObjectsCount == 0){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Open_2");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 3){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Close_2");
				GameControl.loadStageBackObjectsCount			= 0;
				GameControl.loadStageBackObjectsCountInside		= 0;
				SelectStageBackLimit();
				GameControl.loadStageBackObjects				= false;
			}
		}
		else{
			if(GameControl.loadStageBackObjectsCount == 0){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Open_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == 1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Open_2");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount >= 2 && GameControl.loadStageBackObjectsCount < GameControl.loadStageBackObjectsLimit-2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				switch(GameControl.loadStageBackObjectsCountInside){
				case 0:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_1");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 1:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_2");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 2:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_3");
					GameControl.loadStageBackObjectsCountInside++;
					break;
				case 3:
					castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_4");
					GameControl.loadStageBackObjectsCountInside = 0;
					break;
				}
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit-2){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Close_1");
				GameControl.loadStageBackObjectsCount++;
			}
			else if(GameControl.loadStageBackObjectsCount == GameControl.loadStageBackObjectsLimit-1){
				castleBack.GetComponent<tk2dAnimatedSprite>().renderer.enabled = true;
				castleBack.GetComponent<tk2dAnimatedSprite>().Play("Castle_4_Close_2");
				GameControl.loadStageBackObjectsCount			= 0;
				GameControl.loadStageBackObjectsCountInside		= 0;
				SelectStageBackLimit();
				GameControl.loadStageBackObjects				= false;
			}
		}
	}
	
	/// <summary>
	/// Writes GameControl.loadStageBackObjectsLimit, whose meaning depends on the caller. Called
	/// from Update with loadStageBackObjects false, it sets the length of the back run about to
	/// start, from a list that grows with scoreMeters. Called from RenderBackLevel2/3 with the flag
	/// still true, it sets how many regular segments Update's counter allows before the next run.
	/// </summary>
	void SelectStageBackLimit(){
		// Score buckets: above castleFirstChangeBackground and below castleSecondChangeBackground,
		// then each further multiple of castleSecondChangeBackground up to four, then everything
		// beyond. A score in no bucket, such as exactly castleSecondChangeBackground, leaves the
		// limit unchanged.
		if(GameControl.loadStageBackObjects == false){
			//stage1
			if(GameControl.scoreMeters > GameControl.castleFirstChangeBackground && GameControl.scoreMeters < GameControl.castleSecondChangeBackground){
				// Random.Range(0,3) on ints yields 0, 1 or 2, so the run is 4, 8 or 12 steps with
				// equal odds.
				switch(Random.Range(0, 3)){
				case 0:
					GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1:
					GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				}
			}
			//stage2
			else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground*2){
				// Range(0,5) yields 0 to 4: runs of 4 to 20 steps in steps of 4, each with odds 1
				// in 5.
				switch(Random.Range(0, 5)){
				case 0:
					GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1:
					GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3:
					GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4:
					GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5:
					GameControl.loadStageBackObjectsLimit = 20;
					break;
				}
			}
			//stage3
			else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground*2 && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground*3){
				// Range(0,7) yields 0 to 6: runs of 4 to 28 steps, each 1 in 7.
				switch(Random.Range(0, 7)){
				case 0:
					GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1:
					GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3:
					GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4:
					GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5:
					GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6:
					GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7:
					GameControl.loadStageBackObjectsLimit = 28;
					break;
				}
			}
			//stage4
			else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground*3 && GameControl.scoreMeters <= GameControl.castleSecondChangeBackground*4){
				// Range(0,9) yields 0 to 8: runs of 4 to 36 steps, each 1 in 9.
				switch(Random.Range(0, 9)){
				case 0:
					GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1:
					GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3:
					GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4:
					GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5:
					GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6:
					GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7:
					GameControl.loadStageBackObjectsLimit = 32;
					break;
				case 8:
					GameControl.loadStageBackObjectsLimit = 36;
					break;
				case 9:
					GameControl.loadStageBackObjectsLimit = 36;
					break;
				}
			}
			//stage5
			else if(GameControl.scoreMeters > GameControl.castleSecondChangeBackground*4){
				// Range(0,11) yields 0 to 10: runs of 4 to 44 steps, each 1 in 11; this bucket has
				// no upper score bound.
				switch(Random.Range(0, 11)){
				case 0:
					GameControl.loadStageBackObjectsLimit = 4;
					break;
				case 1:
					GameControl.loadStageBackObjectsLimit = 8;
					break;
				case 2:
					GameControl.loadStageBackObjectsLimit = 12;
					break;
				case 3:
					GameControl.loadStageBackObjectsLimit = 16;
					break;
				case 4:
					GameControl.loadStageBackObjectsLimit = 20;
					break;
				case 5:
					GameControl.loadStageBackObjectsLimit = 24;
					break;
				case 6:
					GameControl.loadStageBackObjectsLimit = 28;
					break;
				case 7:
					GameControl.loadStageBackObjectsLimit = 32;
					break;
				case 8:
					GameControl.loadStageBackObjectsLimit = 36;
					break;
				case 9:
					GameControl.loadStageBackObjectsLimit = 40;
					break;
				case 10:
					GameControl.loadStageBackObjectsLimit = 44;
					break;
				case 11:
					GameControl.loadStageBackObjectsLimit = 44;
					break;
				}
			}
		}
		//first rendering
		else{
			// Regular-run branch: Range(0,6) yields 0 to 5, so the limit is 20, 24, 28, 32, 36 or
			// 40, each 1 in 6, which through the counting rule in Update means 22 to 42 regular
			// segments before the next back run.
			switch(Random.Range(0, 6)){
			case 0:
				GameControl.loadStageBackObjectsLimit = 20;
				break;
			case 1:
				GameControl.loadStageBackObjectsLimit = 24;
				break;
			case 2:
				GameControl.loadStageBackObjectsLimit = 28;
				break;
			case 3:
				GameControl.loadStageBackObjectsLimit = 32;
				break;
			case 4:
				GameControl.loadStageBackObjectsLimit = 36;
				break;
			case 5:
				GameControl.loadStageBackObjectsLimit = 40;
				break;
			case 6:
				GameControl.loadStageBackObjectsLimit = 40;
				break;
			}
		}
	}
}

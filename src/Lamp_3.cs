/*
 * Moves a lamp obstacle upward each frame while GameControl's flags allow it, and builds a random
 * arrangement of up to five child lamps each time it passes the top. Start caches the children in
 * static fields and picks distances per GameControl.deviceVersion. Update moves the group, counts
 * passes in GameControl.obstacle3RepetitionCount and, when that count reaches
 * GameControl.obstacleRepetition, parks the group at a low position and raises
 * GameControl.obstacle3Available. When GameControl.obstacle3Destroy is set, Update either blows
 * the lamps up through Explode or drops the request, and a later frame hides the lamps once their
 * animation stops. Lamps 4 and 5 are only touched when GameControl.deviceVersion5 is true.
 */
using UnityEngine;
using System.Collections;


public class Lamp_3 : MonoBehaviour {
	
	/// <summary>
	/// Cached because Update and the reset methods read and write this position every frame.
	/// </summary>
	private Transform myTransform;
	
	/// <summary>
	/// Static, so every Lamp_3 instance shares one set of child lamps. The last instance to run
	/// Start sets them, and the static Explode and SelectLamps methods act on them.
	/// </summary>
	private static Transform Lamp1;
	private static Transform Lamp2;
	private static Transform Lamp3;
	private static Transform Lamp4;
	private static Transform Lamp5;
	
	/// <summary>
	/// Exclusive upper bound for the layout rolls. The SelectLamps methods set it from
	/// StagesControl.level, and it keeps the previous call's value when the level is outside 1 to
	/// 4.
	/// </summary>
	private static int lampsMax;
	
	private Vector3 initialPos;
	
	/// <summary>
	/// Set by Explode. Update hides the lamps and clears it once any lamp's animation has stopped.
	/// </summary>
	public static bool checkExplosion;
	/// <summary>
	/// Also set by Explode. Update clears it when the group rises past resetLimitY, and Reset and
	/// ResetExplode clear it too.
	/// </summary>
	public static bool checkExplosion2;
	
	// DEVICE
	private float positionUp;
	/// <summary>
	/// Y that Reset moves the group back to for the next pass. A pass ends when the group's Y goes
	/// above positionUp.
	/// </summary>
	private float positionDown;
	
	/// <summary>
	/// Y that splits a destroy request: above it the lamps explode, and below it the group is
	/// parked or the request is dropped.
	/// </summary>
	private float lampValidationsLimitY;
	
	private float resetLimitY;
	/// <summary>
	/// Y used by ResetExplode. It is lower than positionDown in every device branch (for version 0,
	/// -1.75 against -0.75).
	/// </summary>
	private float resetExplodeLimitY;

	/// <summary>
	/// Lamp offsets set in Start. They must be static because the static SelectLamps2 and
	/// SelectLamps3 read them.
	/// </summary>
	private static	float lampsLimits2;
	private static	float lampsLimits2y;
	private static	float lampsLimits3In;
	private static	float lampsLimits3Out;
	private static	float lampsLimits3y;
	private static  float lampsLimits3y2;
	
	private static float lampsLimits2Out;
	
	private static float lampsLimits2Extra;
	
	// Use this for initialization
	void Start () 
	{
		myTransform = transform;
	
		// FindChild returns null for a missing child. Every later method dereferences these, and
		// Lamp4 and Lamp5 are used whenever deviceVersion5 is true.
		Lamp1 = transform.FindChild("Lamp1");
		Lamp2 = transform.FindChild("Lamp2");
		Lamp3 = transform.FindChild("Lamp3");
		Lamp4 = transform.FindChild("Lamp4");
		Lamp5 = transform.FindChild("Lamp5");
		
		// DEVICE
		if(GameControl.deviceVersion == 0)
		{
			// Version 0 uses the base distances; versions 1 and 2 double each one, and version 3
			// doubles again, so positionUp goes 0.75, 1.50, 3.00. Any other version leaves all of
			// them at zero.
			positionUp = 0.75f;
			positionDown = -0.75f;
			
			lampValidationsLimitY = -0.675f;
			
			resetLimitY = 0.75f;
			resetExplodeLimitY = -1.75f;
			
			lampsLimits2 = 0.25f;
			lampsLimits2Out = 0.50f;
			lampsLimits2y = 0.15f;
			lampsLimits2Extra = 0.75f;
			
			lampsLimits3In = 0.50f;
			lampsLimits3Out = 1.25f;
			lampsLimits3y = 0.125f;
			lampsLimits3y2 = 0.15f;
			
		}
		else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
		{
			positionUp = 1.50f;
			positionDown = -1.50f;
			
			lampValidationsLimitY = -1.35f;
			
			resetLimitY = 1.50f;
			resetExplodeLimitY = -3.50f;
			
			lampsLimits2 = 0.50f;
			lampsLimits2Out = 1.00f;
			lampsLimits2y = 0.3f;
			lampsLimits2Extra = 1.50f;
			
			lampsLimits3In = 1.00f;
			lampsLimits3Out = 2.50f;
			lampsLimits3y = 0.25f;
			lampsLimits3y2 = 0.3f;
		}
		else if(GameControl.deviceVersion == 3)
		{
			positionUp = 3.00f;
			positionDown = -3.00f;
			
			lampValidationsLimitY = -2.7f;
			
			resetLimitY = 3.00f;
			resetExplodeLimitY = -7.00f;
			
			lampsLimits2 = 1f;
			lampsLimits2Out = 2f;
			lampsLimits2y = 0.6f;
			lampsLimits2Extra = 3f;
			
			lampsLimits3In = 2f;
			lampsLimits3Out = 5f;
			lampsLimits3y = 0.5f;
			lampsLimits3y2 = 0.6f;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Nothing moves or resets while the game is paused or while GameControl.obstaclesAvailable
		// is true.
		if(!GameControl.gamePaused && !GameControl.obstaclesAvailable)
		{
			// One-time request to park the group at resetExplodeLimitY with a fresh layout. The
			// flag is cleared so this runs only once.
			if(GameControl.obstacle3AvailableOneTime)
			{
				ResetExplode();
				GameControl.obstacle3AvailableOneTime = false;
			}
			
			if(GameControl.obstacle3RepetitionCount < GameControl.obstacleRepetition)
			{
				// The step is velocity / 120 per frame and is not scaled by frame time, so at
				// velocity 6 the group rises 0.05 per frame. Climbing stops once the count reaches
				// obstacleRepetition.
				myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + (GameControl.velocity / 120f), myTransform.position.z);
			}
			
			if(myTransform.position.y > positionUp)
			{
				// On the last pass (count obstacleRepetition - 1), the group is parked and the
				// count is set to obstacleRepetition so movement stops. ActivateLamp then raises
				// obstacle3Available half a second later. Earlier passes go through Reset. With
				// obstacleRepetition 3, tops at counts 0 and 1 call Reset, and the top at count 2
				// ends the run here.
				if(GameControl.obstacle3RepetitionCount == GameControl.obstacleRepetition - 1)
				{
					ResetExplode();
					GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition;
					
					StartCoroutine(ActivateLamp());
				}
				else
				{
					Reset();
				}
			}
			
			if(GameControl.obstacle3Destroy == true)
			{
				// Above the validation line the lamps can still be destroyed. If the game is
				// finished or a listed power-up is active, the count becomes obstacleRepetition -
				// 1, so the next time the group passes positionUp it counts as the last pass.
				// Otherwise the lamps explode only when powerUpCannon is off; with it on,
				// obstacle3Destroy stays set for later frames.
				if(myTransform.position.y > lampValidationsLimitY)
				{
					if(GameControl.gameFinished == true || GameControl.powerUpMagnet == true || GameControl.powerUpSweetDestroy == true || GameControl.powerUpCannonDestroy == true || GameControl.powerUpActivatedCelebration == true)
					{
						Explode();
						GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition - 1;
						GameControl.obstacle3Destroy = false;
						
						GameControl.obstaclesCheckCoins = true;
					}
					else
					{
						if(!GameControl.powerUpCannon)
						{
							Explode();
							GameControl.obstacle3Destroy = false;
						}
					}
				}
			}
			
			// This block only runs while obstacle3Destroy is still set, because the block above
			// clears it whenever it explodes. Below the line, the listed conditions park the group
			// and end the run at once without an explosion; otherwise the request is dropped.
			if(GameControl.obstacle3Destroy == true)
			{
				if(myTransform.position.y < lampValidationsLimitY)
				{
					if(GameControl.gameFinished == true || GameControl.powerUpMagnet == true || GameControl.powerUpSweetDestroy == true || GameControl.powerUpCannonDestroy == true || GameControl.powerUpActivatedCelebration == true)
					{
						ResetExplode();
						GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition;
						
						StartCoroutine(ActivateLamp());
						
						checkExplosion = false;
						
						GameControl.obstaclesCheckCoins = true;
					}
					else
					{
						GameControl.obstacle3Destroy = false;
					}
				}
			}
			
			if(checkExplosion == true)
			{
				//DEVICE
				if(GameControl.deviceVersion5 == true)
				{
					// Playing turns false when a lamp's current clip stops. The first lamp to stop
					// makes all of them hide, and they stay visible until then because Explode
					// only disables colliders.
					if(Lamp1.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp2.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp3.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp4.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp5.GetComponent<tk2dAnimatedSprite>().Playing == false)
					{
						Lamp1.renderer.enabled = false;													
						Lamp2.renderer.enabled = false;													
						Lamp3.renderer.enabled = false;										
						Lamp4.renderer.enabled = false;										
						Lamp5.renderer.enabled = false;						

						checkExplosion = false;
					}
				}
				else
				{
					if(Lamp1.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp2.GetComponent<tk2dAnimatedSprite>().Playing == false || Lamp3.GetComponent<tk2dAnimatedSprite>().Playing == false)
					{
						Lamp1.renderer.enabled = false;
						Lamp2.renderer.enabled = false;
						Lamp3.renderer.enabled = false;
						
						checkExplosion = false;
					}
				}					
			}
			
			// Parks the group and raises obstacle3Available at once, without ActivateLamp's
			// half-second delay, when an exploded group rises past resetLimitY.
			if(checkExplosion2 == true)
			{
				if(myTransform.position.y > resetLimitY)
				{
					ResetExplode();
					GameControl.obstacle3RepetitionCount = GameControl.obstacleRepetition;
						
					GameControl.obstacle3Available = true;
						
					checkExplosion2 = false;
				}
			}
		}
	}
	
	
	
	/// <summary>
	/// Starts the next ordinary pass: it clears the explosion state, picks the layout for the
	/// current count, moves the group to positionDown and advances the count. Counts 0 and 2 get
	/// one layout and count 1 gets the other, and obstacleLampsPosition chooses which is which.
	/// Other counts keep the current layout and lamp visibility.
	/// </summary>
	void Reset()
	{
		checkExplosion = false;
		checkExplosion2 = false;

		Lamp1.GetComponent<Lamp>().avoidObstacleFlag = false;
		Lamp2.GetComponent<Lamp>().avoidObstacleFlag = false;
		Lamp3.GetComponent<Lamp>().avoidObstacleFlag = false;
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			Lamp4.GetComponent<Lamp>().avoidObstacleFlag = false;
			Lamp5.GetComponent<Lamp>().avoidObstacleFlag = false;
		}
		
		if(GameControl.obstacleLampsPosition == true)
		{
			switch(GameControl.obstacle3RepetitionCount)
			{
				case 0:
					SelectLamps3();
					break;
				
				case 1:
					SelectLamps2();
					break;
					
				case 2:
					SelectLamps3();
					break;					
			}
		}
		else
		{
			switch(GameControl.obstacle3RepetitionCount)
			{
				case 0:
					SelectLamps2();
					break;
				
				case 1:
					SelectLamps3();
					break;
					
				case 2:
					SelectLamps2();
					break;					
			}
		}
		
		myTransform.position = new Vector3(myTransform.position.x, positionDown, myTransform.position.z);
		
		// Incremented after the layout choice, so the switch above sees the count of the pass that
		// just finished.
		GameControl.obstacle3RepetitionCount++;
		
		GameControl.obstacle3Destroy = false;
	}
	
	/// <summary>
	/// Parks the group at resetExplodeLimitY with a fresh layout. It picks the layout opposite to
	/// Reset's count-0 choice for the same obstacleLampsPosition. It leaves the repetition count
	/// alone, and callers set it afterwards.
	/// </summary>
	void ResetExplode()
	{
		Lamp1.GetComponent<Lamp>().avoidObstacleFlag = true;
		Lamp2.GetComponent<Lamp>().avoidObstacleFlag = true;
		Lamp3.GetComponent<Lamp>().avoidObstacleFlag = true;
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			Lamp4.GetComponent<Lamp>().avoidObstacleFlag = false;
			Lamp5.GetComponent<Lamp>().avoidObstacleFlag = false;
		}
		
		checkExplosion = false;
		checkExplosion2 = false;
		
		if(GameControl.obstacleLampsPosition == true)
		{
			SelectLamps2();
		}
		else
		{
			SelectLamps3();
		}
		
		myTransform.position = new Vector3(myTransform.position.x, resetExplodeLimitY, myTransform.position.z);
		
		GameControl.obstacle3Destroy = false;
	}
	
	/// <summary>
	/// Static, so callers can blow the lamps up without an instance. Colliders go off at once, but
	/// renderers stay on until Update sees the animation stop. Both check flags are raised, and the
	/// hit-sound flag is set for StagesSounds.
	/// </summary>
	public static void Explode()
	{
		Lamp1.GetComponent<Lamp>().avoidObstacleFlag = false;
		Lamp2.GetComponent<Lamp>().avoidObstacleFlag = false;
		Lamp3.GetComponent<Lamp>().avoidObstacleFlag = false;
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			Lamp4.GetComponent<Lamp>().avoidObstacleFlag = false;
			Lamp5.GetComponent<Lamp>().avoidObstacleFlag = false;
		}
		
		checkExplosion = true;
		checkExplosion2 = true;
		
		Lamp1.collider.enabled = false;
		Lamp1.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Explosion");
		
		Lamp2.collider.enabled = false;
		Lamp2.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Explosion");
		
		Lamp3.collider.enabled = false;
		Lamp3.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Explosion");
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			Lamp4.collider.enabled = false;
			Lamp4.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Explosion");
			
			Lamp5.collider.enabled = false;
			Lamp5.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Explosion");
		}

		StagesSounds.enemy4_HitPlay = true;
	}
	
	
	
	/// <summary>
	/// Places lamps 1 and 2 at ±lampsLimits2 and lamp 3 further left at -lampsLimits2Out. Each idle
	/// animation then starts at a random frame from 0 to 18, because Random.Range's int max is
	/// exclusive, so the lamps animate out of step.
	/// </summary>
	public static void SelectLamps2()
	{
		Lamp1.localPosition = new Vector3(-lampsLimits2, -lampsLimits2y, Lamp1.localPosition.z);
		Lamp2.localPosition = new Vector3(lampsLimits2, -lampsLimits2y, Lamp2.localPosition.z);
		Lamp3.localPosition = new Vector3(-lampsLimits2Out, -lampsLimits2y, Lamp3.localPosition.z);
		
		Lamp1.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp1.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		Lamp2.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp2.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		Lamp3.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp3.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			// Lamp4 and Lamp5 take Lamp3's z.
			Lamp4.localPosition = new Vector3(-lampsLimits2Extra, -lampsLimits2y, Lamp3.localPosition.z);
			
			Lamp4.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
			Lamp4.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
			
			Lamp5.localPosition = new Vector3(lampsLimits2Extra, -lampsLimits2y, Lamp3.localPosition.z);
			
			Lamp5.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
			Lamp5.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		}
		
		switch(StagesControl.level)
		{
			case 1:
				lampsMax = 4;
				break;
			
			case 2:
				lampsMax = 5;
				break;
				
			case 3:
				lampsMax = 6;
				break;
				
			case 4:
				lampsMax = 7;
				break;
		}
		
		// The roll runs from 1 to lampsMax - 1, so level 1 rolls 1 to 3 and level 4 rolls 1 to 6.
		// Cases 1, 4 and 5 show lamps 1 and 2, case 2 shows only lamp 2, case 3 shows only lamp 1,
		// and case 6 (reached only at level 4) shows all three. At level 2 the roll is 1 to 4, so
		// lamps 1 and 2 both show half the time.
		switch(Random.Range(1, lampsMax))
		{
			case 1:
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
				
			case 2:
				Lamp1.renderer.enabled = false;
				Lamp1.collider.enabled = false;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
				
			case 3:
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = false;
				Lamp2.collider.enabled = false;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
				
			case 4:
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
				
			case 5:
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
				
			case 6:
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
		}
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			// A separate roll with the same range. Only rolls 1 to 3 change lamps 4 and 5, so
			// higher rolls at levels 2 to 4 keep their previous visibility and collider state.
			switch(Random.Range(1, lampsMax))
			{
			case 1:
				Lamp4.renderer.enabled = true;
				Lamp4.collider.enabled = true;
				Lamp5.renderer.enabled = true;
				Lamp5.collider.enabled = true;
				break;
					
			case 2:
				Lamp4.renderer.enabled = false;
				Lamp4.collider.enabled = false;
				Lamp5.renderer.enabled = true;
				Lamp5.collider.enabled = true;
				break;
			
			case 3:
				Lamp4.renderer.enabled = true;
				Lamp4.collider.enabled = true;
				Lamp5.renderer.enabled = false;
				Lamp5.collider.enabled = false;
				break;
			}
		}
	}
	
	/// <summary>
	/// Places lamps 1 and 3 at ±lampsLimits3In and centres lamp 2, set slightly lower by
	/// lampsLimits3y2. On five-lamp devices, lamps 4 and 5 go at ±lampsLimits3Out. All idle
	/// animations then restart at random frames.
	/// </summary>
	public static void SelectLamps3()
	{
		Lamp1.localPosition = new Vector3(-lampsLimits3In, -lampsLimits3y, Lamp1.localPosition.z);
		Lamp2.localPosition = new Vector3(0, -lampsLimits3y2, Lamp2.localPosition.z);
		Lamp3.localPosition = new Vector3(lampsLimits3In, -lampsLimits3y, Lamp3.localPosition.z);
		
		Lamp1.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp1.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		Lamp2.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp2.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		Lamp3.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
		Lamp3.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			// Lamp4 takes Lamp2's z, and Lamp5 takes Lamp3's.
			Lamp4.localPosition = new Vector3(-lampsLimits3Out, -lampsLimits3y, Lamp2.localPosition.z);
			
			Lamp4.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
			Lamp4.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
			
			Lamp5.localPosition = new Vector3(lampsLimits3Out, -lampsLimits3y, Lamp3.localPosition.z);
			
			Lamp5.GetComponent<tk2dAnimatedSprite>().Play("Lamp_Animation");
			Lamp5.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 19));
		}
		
		switch(StagesControl.level)
		{
			case 1:
				lampsMax = 8;
				break;
			
			case 2:
				lampsMax = 10;
				break;
				
			case 3:
				lampsMax = 12;
				break;
				
			case 4:
				lampsMax = 14;
				break;
		}
		
		// The roll runs from 0 to lampsMax - 1, so level 1 uses cases 0 to 7 and level 4 uses
		// cases 0 to 13. Cases 0 and 8 upward show every lamp, so higher levels favour the full
		// row. It comes up 1 time in 8 at level 1 and 7 times in 14 at level 4.
		switch(Random.Range(0, lampsMax))
		{
			case 0: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 1: // >X>
				Lamp1.renderer.enabled = false;
				Lamp1.collider.enabled = false;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
			
			case 2: // X>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = false;
				Lamp2.collider.enabled = false;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
			
			case 3: // >>X
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;				
				
				break;
				
			case 4: // XX>
				Lamp1.renderer.enabled = false;
				Lamp1.collider.enabled = false;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;			
				
				break;
				
			case 5: // X>X
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = false;
				Lamp2.collider.enabled = false;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
			
			case 6: // >XX
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = false;
				Lamp2.collider.enabled = false;
				
				Lamp3.renderer.enabled = false;
				Lamp3.collider.enabled = false;
				
				break;
			
			// Shows only lamp 3.
			case 7:
				Lamp1.renderer.enabled = false;
				Lamp1.collider.enabled = false;
				
				Lamp2.renderer.enabled = false;
				Lamp2.collider.enabled = false;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 8: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
			
			case 9: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 10: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 11: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 12: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 13: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
				
			case 14: // >>>
				Lamp1.renderer.enabled = true;
				Lamp1.collider.enabled = true;
				
				Lamp2.renderer.enabled = true;
				Lamp2.collider.enabled = true;
				
				Lamp3.renderer.enabled = true;
				Lamp3.collider.enabled = true;
				
				break;
		}
		
		//DEVICE
		if(GameControl.deviceVersion5 == true)
		{
			// Starts at 1, unlike the roll above. Only rolls 1 to 3 change lamps 4 and 5, so at
			// level 1 rolls 4 to 7 keep their previous state.
			switch(Random.Range(1, lampsMax))
			{
				case 1:
					Lamp4.renderer.enabled = true;
					Lamp4.collider.enabled = true;
					Lamp5.renderer.enabled = true;
					Lamp5.collider.enabled = true;
					break;
					
				case 2:
					Lamp4.renderer.enabled = false;
					Lamp4.collider.enabled = false;
					Lamp5.renderer.enabled = true;
					Lamp5.collider.enabled = true;
					break;
					
				case 3:
					Lamp4.renderer.enabled = true;
					Lamp4.collider.enabled = true;
					Lamp5.renderer.enabled = false;
					Lamp5.collider.enabled = false;
					break;
			}
		}
	}
	
	/// <summary>
	/// Runs as a coroutine started from Update. WaitForSeconds uses scaled time, so the half-second
	/// delay stretches or halts with Time.timeScale before obstacle3Available is raised.
	/// </summary>
	IEnumerator ActivateLamp()
	{
		yield return new WaitForSeconds(0.5f);
		
		GameControl.obstacle3Available = true;
	}
}

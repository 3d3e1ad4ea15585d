/*
 * Runs a rising saw-and-two-birds obstacle that climbs each frame from a start height. It wraps
 * back down a set number of times at new x positions taken from GameControl.obstacles, then parks
 * and, half a second later, sets GameControl.obstacle2Available. Start picks size constants by
 * GameControl.deviceVersion. Update drives the movement, the avoided-bird statistics, the
 * coin-overlap flag and destroy requests posted in GameControl.obstacle2Destroy, while
 * OnTriggerEnter handles player hits according to the active power-up. The public static flags and
 * transform let Obstacle_2_1 mirror resets and explosions: they are raised here and cleared there,
 * so they assume one instance of each class.
 */
using UnityEngine;
using System.Collections;

public class Obstacle_2 : MonoBehaviour
{
	/// <summary>
	/// Set in Start and read by Obstacle_2_1 to place itself relative to this obstacle; it stays
	/// null until Start has run.
	/// </summary>
	public static Transform myTransform;

	private Transform saw;

	private Transform birdLeft;

	private Transform birdRight;

	private float birdLeftFinalPos;

	private float birdRightFinalPos;

	private Vector3 initialPos;

	/// <summary>
	/// True from Explode until the saw's explosion animation stops; while it is set, Update hides
	/// the saw when the animation ends and lets the birds fly off.
	/// </summary>
	private bool checkExplosion;

	/// <summary>
	/// Set by player hits under a power-up: the birds fly off but nothing hides the saw afterwards.
	/// UpdateObstacle clears it.
	/// </summary>
	private bool explodeBirds;
	
	private float obstacleScale;

	private float obstaclePosition;

    public GameObject powerAnimation;

    public GameObject bonusPoints;

    private CapsuleCollider capsuleCollider;

    /// <summary>
    /// Height at which a rising obstacle either wraps or ends its cycle; Reset moves it down by
    /// positionUp - positionDown.
    /// </summary>
    private float positionUp;

    private float positionDown;

    /// <summary>
    /// Threshold height: above it exploded birds fly off and destroy requests explode the obstacle;
    /// below it they end the cycle or are dropped.
    /// </summary>
    private float obstacleLimit;

    private float obstacleInitialPos;

    private float bigSawCollider;

    private float smallSawCollider;

    private float bigSawBirdPositionX;

    private float smallSawBirdPositionX;

    private float bigSawBirdPositionY;

    private float smallSawBirdPositionY;

    private float birdsLimitX;

    private float birdsLimitY;

    /// <summary>
    /// Armed only by ResetExplode and cleared by Reset, Explode or the first count, so only the
    /// first pass of a cycle can add to the avoided-birds statistics.
    /// </summary>
    private bool avoidObstacleFlag;

    private float avoidObstacleLimit;

    /// <summary>
    /// Either -1 or 1, chosen by SelectChildPosition; Obstacle_2_1 multiplies its x offset by it to
    /// sit left or right of this obstacle.
    /// </summary>
    public static float childPosition;

    /// <summary>
    /// This flag and the ones below are one-shot signals to Obstacle_2_1, raised here and cleared
    /// there after it acts on them.
    /// </summary>
    public static bool startChild;

    public static bool obstaclesCoinsAbove;

    public static bool explodeChild;

    public static bool resetChild;

    public static bool resetExplodeChild;

	/// <summary>
	/// Children are looked up by name before Start, so later calls can use saw and the birds
	/// directly.
	/// </summary>
	void Awake ()
	{
		saw = transform.FindChild("Saw");
        birdLeft = transform.FindChild("BirdLeft");
        birdRight = transform.FindChild("BirdRight");
	}

	void Start()
	{
		myTransform = transform;

        // Its height is switched between the big and small saw sizes by UpdateObstacle.
        capsuleCollider = GetComponent("CapsuleCollider") as CapsuleCollider;

		explodeBirds = false;

        startChild = false;

        // Versions 1 and 2 use twice the version 0 values and version 3 twice again; any other
        // version leaves these fields at 0.
        if (GameControl.deviceVersion == 0)
        {
            //----------PositionUp/Down----------
            positionUp = 0.75f;
            positionDown = -0.75f;
            //----------Dependencies----------
            obstacleLimit = -0.675f;
            obstacleInitialPos = -1.25f;
            bigSawCollider = 0.4f;
            smallSawCollider = 0.2f;
            bigSawBirdPositionX = 0.18f;
            bigSawBirdPositionY = 0.075f;
            smallSawBirdPositionX = 0.105f;
            smallSawBirdPositionY = 0.07f;
            //----------BirdsLimit----------
            birdsLimitX = 1;
            birdsLimitY = 1.5f;
            //----------Score----------
            avoidObstacleLimit = 0.15f;
        }
        else if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
        {
            //----------PositionUp/Down----------
            positionUp = 1.5f;
            positionDown = -1.5f;
            //----------Dependencies----------
            obstacleLimit = -1.35f;
            obstacleInitialPos = -2.5f;
            bigSawCollider = 0.8f;
            smallSawCollider = 0.4f;
            bigSawBirdPositionX = 0.36f;
            bigSawBirdPositionY = 0.15f;
            smallSawBirdPositionX = 0.21f;
            smallSawBirdPositionY = 0.14f;
            //----------BirdsLimit----------
            birdsLimitX = 2;
            birdsLimitY = 3;
            //----------Score----------
            avoidObstacleLimit = 0.3f;
        }
        else if (GameControl.deviceVersion == 3)
        {
            //----------PositionUp/Down----------
            positionUp = 3;
            positionDown = -3;
            //----------Dependencies----------
            obstacleLimit = -2.7f;
            obstacleInitialPos = -5;
            bigSawCollider = 1.6f;
            smallSawCollider = 0.8f;
            bigSawBirdPositionX = 0.72f;
            bigSawBirdPositionY = 0.3f;
            smallSawBirdPositionX = 0.42f;
            smallSawBirdPositionY = 0.28f;
            //----------BirdsLimit----------
            birdsLimitX = 4;
            birdsLimitY = 6;
            //----------Score----------
            avoidObstacleLimit = 0.6f; 
        }

        // First fly-off targets; ResetExplode rerolls them at the start of every cycle.
        birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
        birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
	}

	void Update()
	{
        // Movement and fly-off are frozen while paused or while GameControl.obstaclesAvailable is
        // set; the destroy handling further down runs regardless.
        if (!GameControl.gamePaused && !GameControl.obstaclesAvailable)
            {
            // One-shot start: place the obstacle at its initial position, restart both birds from
            // a random frame, and tell the child to start too.
            if (GameControl.obstacle2AvailableOneTime == true)
            {
                ResetExplode();

                birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
                birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));

                startChild = true;
                GameControl.obstacle2AvailableOneTime = false;
            }

            // Rises only while repetitions remain; with velocity 60 it climbs 0.5 units per frame.
            // Once the count equals obstacleRepetition it stays parked.
            if (GameControl.obstacle2RepetitionCount < GameControl.obstacleRepetition)
            {
                myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y + GameControl.velocity / 120f,
                                                   myTransform.position.z);
            }

            // Counts the obstacle as avoided once it rises past avoidObstacleLimit while armed;
            // clearing the flag prevents a second count.
            if (myTransform.position.y >= avoidObstacleLimit && avoidObstacleFlag == true)
            {
                PlayerPrefs.SetInt("LifeTimeAvoidedBirds", PlayerPrefs.GetInt("LifeTimeAvoidedBirds") + 1);

                // The mission counter grows only while MissionRoyal21 is 1 and stops at 30.
                if (PlayerPrefs.GetInt("MissionRoyal21") == 1 && PlayerPrefs.GetInt("AvoidedBirds") < 30)
                    PlayerPrefs.SetInt("AvoidedBirds", PlayerPrefs.GetInt("AvoidedBirds") + 1);

                avoidObstacleFlag = false;
            }

            // On device version 1 the limit is 0.3, so the flag is true while y lies in [-0.6,
            // 0.6].
            if (myTransform.position.y >= -(avoidObstacleLimit * 2f) && myTransform.position.y <= (avoidObstacleLimit * 2f))
                obstaclesCoinsAbove = true;
            else
                obstaclesCoinsAbove = false;

            // On the last repetition the obstacle returns to its start and the count is set to
            // obstacleRepetition, which stops the rise; availability follows 0.5 s later.
            // Otherwise Reset wraps it down for another pass.
            if (myTransform.position.y > positionUp)
            {
                if (GameControl.obstacle2RepetitionCount == GameControl.obstacleRepetition - 1)
                {
                    ResetExplode();

                    GameControl.obstacle2RepetitionCount = GameControl.obstacleRepetition;

                    StartCoroutine(ActivateObstacle());

                    checkExplosion = false;
                }
                else
                    Reset();
            }

            // Hides the saw once its explosion animation finishes, leaving only the flying birds.
            if (checkExplosion == true && !saw.GetComponent<tk2dAnimatedSprite>().Playing)
            {
                saw.renderer.enabled = false;
                checkExplosion = false;
            }

            if (checkExplosion == true || explodeBirds == true)
            {

                // Birds move at most generalSpeed * 2 per frame toward their random targets at
                // height birdsLimitY; below obstacleLimit they are parked at a fixed local
                // position instead.
                if (myTransform.position.y > obstacleLimit)
                {
                    birdLeft.localPosition = Vector3.MoveTowards(birdLeft.localPosition, new Vector3(birdLeftFinalPos, birdsLimitY,
                        birdLeft.localPosition.z), GameControl.generalSpeed * 2);
                    birdRight.localPosition = Vector3.MoveTowards(birdRight.localPosition, new Vector3(birdRightFinalPos, birdsLimitY,
                        birdRight.localPosition.z), GameControl.generalSpeed * 2);
                }
                else
                {
                    birdLeft.localPosition = new Vector3( - birdsLimitX, -birdsLimitY, 0);
                    birdRight.localPosition = new Vector3(-birdsLimitX, -birdsLimitY, 0);
                }
            }
        }

	    // Handles a destroy request posted in GameControl.obstacle2Destroy.
	    if (GameControl.obstacle2Destroy == true)
	    {
            if (myTransform.position.y > obstacleLimit)
            {
                // A global clear (game end, magnet, sweet or cannon destroy, celebration) explodes
                // the obstacle and sets the count to the last repetition, so reaching positionUp
                // ends the cycle instead of wrapping.
                if (GameControl.gameFinished == true || GameControl.powerUpMagnet == true || GameControl.powerUpSweetDestroy == true ||
                    GameControl.powerUpCannonDestroy == true || GameControl.powerUpActivatedCelebration == true)
                {
                    Explode();

                    GameControl.obstacle2RepetitionCount = GameControl.obstacleRepetition - 1;

                    GameControl.obstacle2Destroy = false;

                    GameControl.obstaclesCheckCoins = true;
                }
                else if (GameControl.powerUpCannon == false)
                {
                    // Any other request explodes only this obstacle without ending the cycle;
                    // while powerUpCannon is set the request stays pending.
                    Explode();

                    GameControl.obstacle2Destroy = false;
                }
            }
            else if (myTransform.position.y < obstacleLimit)
            {
                // Below obstacleLimit, a global clear ends the cycle at once, as on the last
                // repetition; any other request is dropped.
                if (GameControl.gameFinished == true || GameControl.powerUpMagnet == true || GameControl.powerUpSweetDestroy == true ||
                    GameControl.powerUpCannonDestroy == true || GameControl.powerUpActivatedCelebration == true)
                {
                    ResetExplode();

                    GameControl.obstacle2RepetitionCount = GameControl.obstacleRepetition;

                    StartCoroutine(ActivateObstacle());

                    checkExplosion = false;

                    GameControl.obstaclesCheckCoins = true;
                }
                else
                    GameControl.obstacle2Destroy = false;
            }
	    }
	}

	/// <summary>
	/// Reacts only to the Player, and only while GameControl.velocityResetUtility is 0; every
	/// branch ends in GameControl.HitEnemy4.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
		{
			// Cannon hit: bonus points, explosion animation, birds flung off and collider disabled
			// so the hit counts once; explodeChild is not raised, so the child is left alone.
			if (GameControl.powerUpCannon == true)
			{
				Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);

				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");

				myTransform.rotation = Quaternion.identity;

				explodeBirds = true;

				StagesSounds.enemy4_HitPlay = true;

                GetComponent<Collider>().enabled = false;

                PlayerPrefs.SetInt("LifeTimeBirdsDestroyedByCannonMan", PlayerPrefs.GetInt("LifeTimeBirdsDestroyedByCannonMan") + 1);
                
                // The mission counter grows only while MissionRoyal24 is 1 and stops at 35.
                if (PlayerPrefs.GetInt("MissionRoyal24") == 1 && PlayerPrefs.GetInt("BirdsDestroyedByCannonMan") < 35)
                    PlayerPrefs.SetInt("BirdsDestroyedByCannonMan", PlayerPrefs.GetInt("BirdsDestroyedByCannonMan") + 1);
			}
			else if (GameControl.powerUpSuper == true || GameControl.johnAttackActive == true)
			{
                // Effects are spawned only for powerUpSuper; johnAttackActive gets the explosion
                // alone.
                if (GameControl.powerUpSuper == true)
                {
                    Instantiate(powerAnimation, new Vector3(myTransform.position.x - 0.15f, myTransform.position.y,
                        powerAnimation.transform.position.z), Quaternion.identity);

                    Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z),
                        Quaternion.identity);
                }

				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");

				myTransform.rotation = Quaternion.identity;

				explodeBirds = true;

				StagesSounds.enemy4_HitPlay = true;

                GetComponent<Collider>().enabled = false;
			}
			else
				Explode();

            GameControl.HitEnemy4();
		}
	}

    /// <summary>
    /// Wraps the obstacle for another pass: drops it by positionUp - positionDown (3 units on
    /// device version 1) and takes x from GameControl.obstacles at index 4, 7 or 10 for counts 0, 1
    /// and 2. Higher counts keep the current x; size and child side are rerolled and the child is
    /// signalled.
    /// </summary>
    private void Reset()
    {
        avoidObstacleFlag = false;

        switch (GameControl.obstacle2RepetitionCount)
        {
            case 0:
                myTransform.position = new Vector3(GameControl.obstacles[4], myTransform.position.y + (positionDown - positionUp), 
                                                   myTransform.position.z);
                break;
            case 1:
                myTransform.position = new Vector3(GameControl.obstacles[7], myTransform.position.y + (positionDown - positionUp),
                                                   myTransform.position.z);
                break;
            case 2:
                myTransform.position = new Vector3(GameControl.obstacles[10], myTransform.position.y + (positionDown - positionUp),
                                                   myTransform.position.z);
                break;
        }

        // The increment must follow the switch, which reads the old count to choose the index.
        GameControl.obstacle2RepetitionCount++;

        UpdateObstacle();

        SelectChildPosition();

        resetChild = true;
    }

    /// <summary>
    /// Starts a fresh cycle at x = GameControl.obstacles[1] and height obstacleInitialPos. It arms
    /// the avoided count, rerolls the bird targets and tells the child to reset the same way.
    /// </summary>
    private void ResetExplode()
    {
        avoidObstacleFlag = true;

        birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
        birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);

        birdLeft.GetComponent<tk2dAnimatedSprite>().Stop();
        birdRight.GetComponent<tk2dAnimatedSprite>().Stop();

        myTransform.position = new Vector3(GameControl.obstacles[1], obstacleInitialPos, myTransform.position.z);

        UpdateObstacle();

        SelectChildPosition();

        resetExplodeChild = true;
    }

    /// <summary>
    /// Cancels the avoided count, plays the explosion (Update hides the saw when it ends), disables
    /// the collider against repeat hits and signals the child to explode.
    /// </summary>
    private void Explode()
    {
        avoidObstacleFlag = false;

        checkExplosion = true;

        saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");

        GetComponent<Collider>().enabled = false;

        explodeChild = true;
    }

    /// <summary>
    /// Integer Random.Range excludes its upper bound, so 1 or 2 picks the big or small saw, with
    /// matching bird spacing and collider height.
    /// </summary>
    void UpdateObstacle()
    {
        switch (Random.Range(1, 3))
        {
            case 1:
                saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawBig");
                birdLeft.localPosition = new Vector3(-bigSawBirdPositionX, bigSawBirdPositionY, birdLeft.localPosition.z);
                birdRight.localPosition = new Vector3(bigSawBirdPositionX, bigSawBirdPositionY, birdRight.localPosition.z);
                capsuleCollider.height = bigSawCollider;
                break;

            case 2:
                saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawSmall");
                birdLeft.localPosition = new Vector3(-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
                birdRight.localPosition = new Vector3(smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
                capsuleCollider.height = smallSawCollider;
                break;
        }

        // Undo any earlier explosion: show the saw, clear the fly-off flags, straighten the
        // rotation and re-enable hits.
        saw.renderer.enabled = true;

        checkExplosion = false;

        explodeBirds = false;

        myTransform.localRotation = Quaternion.identity;

        GetComponent<Collider>().enabled = true;

        // Dropping any pending destroy request here keeps it from exploding the freshly reset
        // obstacle.
        GameControl.obstacle2Destroy = false;
    }

    /// <summary>
    /// Sets availability 0.5 s after the cycle ends; StartCoroutine runs it on this object.
    /// </summary>
    IEnumerator ActivateObstacle()
    {
        yield return new WaitForSeconds(0.5f);

        GameControl.obstacle2Available = true;
    }

    void SelectChildPosition()
    {
        // Integer Random.Range(0, 2) yields 0 or 1, giving -1 or 1 with equal odds.
        switch (Random.Range(0, 2))
        {
            case 0:
                childPosition = -1f;
                break;

            case 1:
                childPosition = 1f;
                break;

            case 2:
                childPosition = 1f;
                break;
        }
    }
}

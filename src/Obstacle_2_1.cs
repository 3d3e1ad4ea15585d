/*
 * Drives a small companion saw with two birds that follows Obstacle_2 through that class's public
 * static flags and transform. While the game is not paused, obstacles are not available and
 * GameControl.deviceVersion5 is set, each Update consumes the start, reset, explode and
 * reset-explode signals raised by Obstacle_2, clearing each one after acting on it. Its x is
 * mirrored to the side given by Obstacle_2.childPosition. Player hits are handled like the
 * parent's, with fixed small-saw sizes.
 */
using UnityEngine;

public class Obstacle_2_1 : MonoBehaviour
{
	/// <summary>
	/// Unlike the parent's shared static transform, this one is private to the companion.
	/// </summary>
	private Transform myTransform;

	private Transform saw;

	private Transform birdLeft;

	private Transform birdRight;

	private float birdLeftFinalPos;

	private float birdRightFinalPos;

	private Vector3 initialPos;

	private bool checkExplosion;

	private bool explodeBirds;
	
	private float obstacleScale;

	private float obstaclePosition;

    public GameObject powerAnimation;

    public GameObject bonusPoints;

    private CapsuleCollider capsuleCollider;

    private float obstacleLimit;

    private float obstacleInitialPos;

    private float smallSawCollider;

    private float smallSawBirdPositionX;

    private float smallSawBirdPositionY;

    private float birdsLimitX;

    private float birdsLimitY;

	void Awake ()
	{
		saw = transform.FindChild("Saw");
        birdLeft = transform.FindChild("BirdLeft");
        birdRight = transform.FindChild("BirdRight");
	}

	void Start()
	{
		myTransform = transform;

        capsuleCollider = GetComponent("CapsuleCollider") as CapsuleCollider;

		explodeBirds = false;
		
        // These match Obstacle_2's device version 1 and 2 small saw, except the start height of
        // -3.5, which is lower than the parent's -2.5.
        obstacleLimit = -1.35f;
        obstacleInitialPos = -3.5f; 
        smallSawCollider = 0.4f;
        smallSawBirdPositionX = 0.21f;
        smallSawBirdPositionY = 0.14f;
        birdsLimitX = 2;
        birdsLimitY = 3;

        birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
        birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);
	}

	void Update()
	{
        if (!GameControl.gamePaused && !GameControl.obstaclesAvailable && GameControl.deviceVersion5)
        {
            // The parent raises startChild when its cycle first begins; the companion resets and
            // restarts its birds, then clears the flag.
            if (Obstacle_2.startChild == true)
            {
                ResetExplode();

                birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
                birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));

                Obstacle_2.startChild = false;
            }

            // While the parent sits exactly at x = 0, the child moves to x = ±1.6 and copies the
            // parent's height; otherwise nothing moves it in this method.
            if (Obstacle_2.myTransform.position.x == 0f)
            {
                myTransform.position = new Vector3((Obstacle_2.myTransform.position.x + 1.6f) * Obstacle_2.childPosition, Obstacle_2.myTransform.position.y,
                                                   myTransform.position.z);
            }

            // Raised by the parent's Reset after it has already moved, so ResetChild reads the new
            // parent x.
            if (Obstacle_2.resetChild == true)
            {
                ResetChild();

                Obstacle_2.resetChild = false;
            }

            if (Obstacle_2.explodeChild == true)
            {
                Explode();

                Obstacle_2.explodeChild = false;
            }

            if (Obstacle_2.resetExplodeChild == true)
            {
                ResetExplode();

                Obstacle_2.resetExplodeChild = false;
            }

            // Hides the saw once its explosion animation finishes, leaving only the flying birds.
            if (checkExplosion == true && !saw.GetComponent<tk2dAnimatedSprite>().Playing)
            {
                saw.renderer.enabled = false;
                checkExplosion = false;
            }

            if (checkExplosion == true || explodeBirds == true)
            {

                // Below obstacleLimit the fly-off simply stops and the birds stay where they are,
                // unlike the parent, which parks them.
                if (myTransform.position.y > obstacleLimit)
                {
                    birdLeft.localPosition = Vector3.MoveTowards(birdLeft.localPosition, new Vector3(birdLeftFinalPos, birdsLimitY,
                        birdLeft.localPosition.z), GameControl.generalSpeed * 2);
                    birdRight.localPosition = Vector3.MoveTowards(birdRight.localPosition, new Vector3(birdRightFinalPos, birdsLimitY,
                        birdRight.localPosition.z), GameControl.generalSpeed * 2);
                }
                else
                {
                    checkExplosion = false;
                    explodeBirds = false;
                }
            }
        }
	}

	/// <summary>
	/// Mirrors the parent's hit handling and also calls HitEnemy4, so each obstacle reports its own
	/// hit; it adds to the lifetime cannon statistic but to no mission counter.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
		{
			if (GameControl.powerUpCannon == true)
			{
				Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);

				saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");

				myTransform.rotation = Quaternion.identity;

				explodeBirds = true;

				StagesSounds.enemy4_HitPlay = true;

                GetComponent<Collider>().enabled = false;

                PlayerPrefs.SetInt("LifeTimeBirdsDestroyedByCannonMan", PlayerPrefs.GetInt("LifeTimeBirdsDestroyedByCannonMan") + 1);
			}
			else if (GameControl.powerUpSuper == true || GameControl.johnAttackActive == true)
			{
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
    /// Unlike the parent's version, there is no avoided count to cancel and no child to signal.
    /// </summary>
    private void Explode()
    {
        checkExplosion = true;

        saw.GetComponent<tk2dAnimatedSprite>().Play("CannonBallExplosion");

        GetComponent<Collider>().enabled = false;
    }

    /// <summary>
    /// Rerolls the fly-off targets and stops the birds; ResetChild then restarts their animations
    /// from random frames.
    /// </summary>
    private void ResetExplode()
    {
        birdLeftFinalPos = Random.Range(-birdsLimitX, -0.5f);
        birdRightFinalPos = Random.Range(birdsLimitX, 0.5f);

        birdLeft.GetComponent<tk2dAnimatedSprite>().Stop();
        birdRight.GetComponent<tk2dAnimatedSprite>().Stop();

        ResetChild();
    }

    /// <summary>
    /// Restores the small saw, the bird spacing, visibility, rotation and collider. It places the
    /// child at x = (parent x + 2) * childPosition and height obstacleInitialPos; for example,
    /// parent x 0.5 with childPosition -1 gives x = -2.5.
    /// </summary>
    private void ResetChild()
    {
        saw.GetComponent<tk2dAnimatedSprite>().Play("BirdSawSmall");
        birdLeft.localPosition = new Vector3(-smallSawBirdPositionX, smallSawBirdPositionY, birdLeft.localPosition.z);
        birdRight.localPosition = new Vector3(smallSawBirdPositionX, smallSawBirdPositionY, birdRight.localPosition.z);
        capsuleCollider.height = smallSawCollider;

        birdLeft.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));
        birdRight.GetComponent<tk2dAnimatedSprite>().PlayFromFrame(Random.Range(0, 15));

        saw.renderer.enabled = true;

        checkExplosion = false;

        explodeBirds = false;

        myTransform.localRotation = Quaternion.identity;

        GetComponent<Collider>().enabled = true;

        myTransform.position = new Vector3((Obstacle_2.myTransform.position.x + 2f) * Obstacle_2.childPosition, obstacleInitialPos, 
                                           myTransform.position.z);
    }
}

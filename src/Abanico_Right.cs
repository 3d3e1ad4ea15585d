/*
 * Runs one spinning fan enemy launched from the right side, mirroring Abanico_Left. It waits
 * parked until GameControl.barril_RTL_Active is set, launches once leftward and upward on
 * barril_RTL_Initialize, and spins. It returns to its start when it leaves the ±abanicoLimits band
 * or when its explosion ends. Launching schedules the companion in Abanico_Right_Up after a
 * level-based delay, and exploding makes that companion explode too.
 */
using System.Collections;
using UnityEngine;

public class Abanico_Right : MonoBehaviour
{
    private tk2dAnimatedSprite animSprite;
    private Vector3 initialPos;
    private bool checkExplosion;
    public GameObject powerAnimation;
    public GameObject bonusPoints;
    private Transform myTransform;
    private float minForceX;
    private float maxForceX;
    private float forceY;
    private float abanicoLimits;
    private float powerAnimationPosition;
    /// <summary>
    /// Flags read by Abanico_Right_Up: Active gates its Update, Initialize is a one-shot launch
    /// request, and Destroy asks it to explode.
    /// </summary>
    public static bool abanicoRightUpActive;
    public static bool abanicoRightUpInitialize;
    public static bool abanicoRightUpDestroy;
    /// <summary>
    /// Delay in seconds, picked per level, before the companion launches.
    /// </summary>
    private float range;

    // Use this for initialization
    void Start()
    {

        animSprite = GetComponent<tk2dAnimatedSprite>();
        myTransform = transform;
        initialPos = myTransform.position;

        // Device tiers double the values: impulse x grows from 1–3 up to 4–12 and the band from
        // ±0.75 up to ±3. deviceVersion5 widens the band of the version 1–2 tier to ±1.9.
        if (GameControl.deviceVersion == 0)
        {
            minForceX = 1.0f;
            maxForceX = 3.0f;
            forceY = 2.0f;
            abanicoLimits = 0.75f;
            powerAnimationPosition = 0.075f;
        }
        else
        {
            if (GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
            {
                minForceX = 2.0f;
                maxForceX = 6.0f;
                forceY = 4.0f;
                abanicoLimits = 1.5f;
                powerAnimationPosition = 0.15f;

                if (GameControl.deviceVersion5 == true)
                {
                    abanicoLimits = 1.9f;
                }
            }
            else
            {
                if (GameControl.deviceVersion == 3)
                {
                    minForceX = 4.0f;
                    maxForceX = 12.0f;
                    forceY = 8.0f;
                    abanicoLimits = 3.0f;
                    powerAnimationPosition = 0.3f;
                }
            }
        }

        // Parks the fan and marks the right barrel available.
        Reset();
    }

    // Update is called once per frame
    void Update()
    {

        if (GameControl.barril_RTL_Active == true)
        {

            if (GameControl.barril_RTL_Initialize == true)
            {
                // Unlike the left fan there is no Y flip, so the sprite keeps its default facing.
                // Velocity is cleared before the impulse.
                myTransform.Rotate(0.0f, 0.0f, 0.0f);
                rigidbody.isKinematic = false;
                rigidbody.velocity = new Vector3(0.0f, 0.0f, 0.0f);
                collider.enabled = true;
                animSprite.Play("Abanico_Animation");
                StagesSounds.enemy3_SoundPlay = true;
                // The negated x sends the fan leftward; for example, a draw of 3.5 becomes −3.5.
                rigidbody.AddForce(new Vector3(-Random.Range(minForceX, maxForceX), forceY, 0f), ForceMode.Impulse);
                // The companion is scheduled only when it is not already flying.
                if (abanicoRightUpActive == false)
                {
                    StartCoroutine(ActivateAbanicoRightUp());
                }
                GameControl.barril_RTL_Initialize = false;
            }

            if (collider.enabled == true && GameControl.gamePaused == false)
            {
                myTransform.Rotate(0.0f, 0.0f, -10.0f);
            }

            // Returns the fan to its start as soon as y leaves the band in either direction.
            if (myTransform.position.y < -abanicoLimits || myTransform.position.y > abanicoLimits)
            {
                Reset();
            }

            // Set by Explode; the reset waits until the explosion animation stops.
            if (checkExplosion == true)
            {
                if (animSprite.Playing == false)
                {
                    Reset();
                    checkExplosion = false;
                }
            }

            // External request to explode, cleared so it acts only once.
            if (GameControl.barril_RTL_Destroy == true)
            {
                Explode();
                GameControl.barril_RTL_Destroy = false;
            }

        }
    }

    void OnTriggerEnter(Collider col)
    {
        // Player contact counts only while GameControl.velocityResetUtility is 0.
        if (col.gameObject.tag == "Player" && GameControl.velocityResetUtility == 0)
        {

            // Powered-up contact leaves the fan upright, rising at 1 unit per second, with its
            // collider off. Without checkExplosion, the reset waits for the band exit. The super
            // power-up adds an effect and bonus points.
            if (GameControl.powerUpSuper == true || GameControl.johnAttackActive == true)
            {
                if (GameControl.powerUpSuper == true)
                {
                    Instantiate(powerAnimation, new Vector3(myTransform.position.x - powerAnimationPosition, myTransform.position.y, powerAnimation.transform.position.z), Quaternion.identity);
                    Instantiate(bonusPoints, new Vector3(myTransform.position.x, myTransform.position.y, bonusPoints.transform.position.z), Quaternion.identity);
                }
                animSprite.Play("Abanico_Explosion");
                rigidbody.angularVelocity = new Vector3(0.0f, 0.0f, 0.0f);
                myTransform.rotation = Quaternion.identity;
                rigidbody.isKinematic = false;
                rigidbody.velocity = new Vector3(0.0f, 1.0f, 0.0f);
                collider.enabled = false;
                StagesSounds.enemy3_HitPlay = true;
            }
            else
            {
                Explode();
            }

            // Reported for both outcomes and tagged as the right side.
            GameControl.HitEnemy3("Right");
        }
    }

    void Reset()
    {
        animSprite.Stop();
        myTransform.rotation = Quaternion.identity;
        myTransform.position = initialPos;
        rigidbody.isKinematic = true;
        collider.enabled = false;

        // With deviceVersion5, the local x is re-rolled between 1.4 and 2.0, mirroring the left
        // fan.
        if (GameControl.deviceVersion5 == true)
        {
            myTransform.localPosition = new Vector3(Random.Range(2.0f, 1.4f), myTransform.localPosition.y, myTransform.localPosition.z);
        }

        // Frees the right barrel so it can be launched again.
        GameControl.barril_RTL_Active = false;
        GameControl.barril_RTL_Available = true;
        GameControl.barril_RTL_Destroy = false;
    }

    void Explode()
    {
        checkExplosion = true;
        animSprite.Play("Abanico_Explosion");
        rigidbody.isKinematic = false;
        rigidbody.velocity = new Vector3(rigidbody.velocity.x / 2.0f, 1.0f, 0.0f);
        collider.enabled = false;
        StagesSounds.enemy3_HitPlay = true;
 
        // Passes the explosion on to a flying companion.
        if (abanicoRightUpActive == true)
        {
            abanicoRightUpDestroy = true;
        }
    }

    IEnumerator ActivateAbanicoRightUp()
    {
        // Levels 1 and 3 use integer ranges, giving 3–5 or 2–3 whole seconds. Levels 2 and 4 use
        // float ranges, for example 2.5–5.0.
        switch (StagesControl.level)
        {
            case 1:
                range = Random.Range(3, 6);
                break;
            case 2:
                range = Random.Range(2.5f, 5.0f);
                break;
            case 3:
                range = Random.Range(2, 4);
                break;
            case 4:
                range = Random.Range(1.5f, 3.0f);
                break;
        }

        yield return new WaitForSeconds(range);

        // Raised after the wait; Abanico_Right_Up launches on its next Update.
        abanicoRightUpActive = true;
        abanicoRightUpInitialize = true;

    }
}

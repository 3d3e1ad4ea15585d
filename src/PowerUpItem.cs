/*
 * Moves a power-up sprite up the screen with a sideways sway while a shared power-up flag is on,
 * then hides and re-arms it at the bottom when it passes the top or its clip stops. Start sets
 * limits by device and parks the item, hidden, at a random x at the bottom limit. Update runs only
 * while the game is started, unfinished and unpaused and GameControl.powerUpActive is set. On
 * finishing, the item copies the speed-up spawn count into the paused value and clears
 * powerUpActive.
 */
using System;
using UnityEngine;

public class PowerUpItem : MonoBehaviour
{

    private tk2dAnimatedSprite animSprite;
    private Transform powerUpItem;

    private float oldPosX;
    private float newPosX;

    private float limitX;
    private float limitY;

    private float velocity;
    /// <summary>
    /// Static, so every PowerUpItem shares the value set by the last Start to run.
    /// </summary>
    private static float lateralMovement;

    void Start()
    {
        animSprite = GetComponent<tk2dAnimatedSprite>();
        powerUpItem = transform;

        if(GameControl.deviceVersion == 0)
        {
            limitX = 0.55f;
            limitY = 0.65f;
            velocity = 4f;
            lateralMovement = 0.025f;
        }
        else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
        {
            limitX = 1.1f;
            limitY = 1.3f;
            velocity = 4f;
            lateralMovement = 0.05f;

            // deviceVersion5 widens only the x range, from 1.1 to 1.4; y and speed stay as for
            // versions 1 and 2.
            if(GameControl.deviceVersion5)
            {
                limitX = 1.4f;
            }
        }
        else if(GameControl.deviceVersion == 3)
        {
            limitX = 2.2f;
            limitY = 2.6f;
            velocity = 4f;
            lateralMovement = 0.10f;
        }

        // Random x in [-limitX, limitX]; for version 1 that is -1.1 to 1.1, with y at -1.3.
        oldPosX = UnityEngine.Random.Range(-limitX, limitX);

        powerUpItem.localPosition = new Vector3(oldPosX, -limitY, powerUpItem.localPosition.z);
        renderer.enabled = false;
        collider.enabled = false;
    }

    void Update()
    {
        if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused && GameControl.powerUpActive)
        {
            if(GameControl.powerUpActiveOneTime)
            {
                newPosX = 0;
                animSprite.Play("PowerUpAnimation");
                renderer.enabled = true;
                collider.enabled = true;
                GameControl.powerUpActiveOneTime = false;
            }

            // newPosX builds up like a speed. It grows by initialMovement / 50 each frame while
            // the target oldPosX lies right of x plus lateralMovement, and shrinks otherwise, so
            // the item swings about the target. With initialMovement 0.1 the step is 0.002 per
            // frame.
            if(oldPosX >= (powerUpItem.localPosition.x + lateralMovement))
            {
                newPosX = newPosX + GameControl.initialMovement / 50f;
            }
            else
            {
                newPosX = newPosX - GameControl.initialMovement / 50f;
            }

            // Translate moves in the item's own space: newPosX sideways and initialMovement /
            // velocity up, e.g. 0.1 / 4 = 0.025 per frame.
            powerUpItem.Translate(newPosX, GameControl.initialMovement / velocity, 0);

            // Playing turns false once the current clip stops, as after the particle clip started
            // on pickup or reset; either way the item is hidden and re-armed.
            if(powerUpItem.localPosition.y > limitY || animSprite.Playing == false)
            {
                animSprite.Stop();

                oldPosX = UnityEngine.Random.Range(-limitX, limitX);

                powerUpItem.localPosition = new Vector3(oldPosX, -limitY, powerUpItem.localPosition.z);
                renderer.enabled = false;
                collider.enabled = false;

                // Hands the spawn timing back to the speed-up side; SpeedUpItem does the mirror
                // step with the power-up values.
                GameControl.speedUpSpawnLastUpdatePaused = GameControl.speedUpSpawnLastUpdateCount;
                GameControl.powerUpActive = false;
            }

            if(GameControl.powerUpReset)
            {
                animSprite.Play("PowerUpParticlesAnimation");
                renderer.enabled = false;
                collider.enabled = false;
                GameControl.powerUpReset = false;
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            // Collider off at once so one pickup gives one trigger; Update hides the item when the
            // particle clip stops.
            collider.enabled = false;
            animSprite.Play("PowerUpParticlesAnimation");
        }

        if(col.gameObject.tag == "Obstacle" || col.gameObject.tag == "SpeedUp")
        {
            if(powerUpItem.localPosition.x > 0 && GameControl.powerUpActive)
            {
                // Near the bottom (y below -1.29), an overlap with an obstacle or speed-up lifts
                // the item 0.20 units; both x branches do the same.
                if(powerUpItem.localPosition.y < -1.29f)
                {
                    powerUpItem.Translate(0, 0.20f, 0);
                }
            }
            else if(powerUpItem.localPosition.x <= 0 && GameControl.powerUpActive)
            {
                if(powerUpItem.localPosition.y < -1.29f)
                {
                    powerUpItem.Translate(0, 0.20f, 0);
                }
            }
        }
    }

}

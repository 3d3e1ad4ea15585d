/*
 * Moves a speed-up pickup straight up the screen while GameControl.speedUpActive is on, counts it
 * as skipped for certain missions when it passes the top, and triggers the speed-up when the
 * player touches it. Start parks it hidden at a random x at the bottom limit; device versions
 * other than 0, 1 and 2 leave both limits at 0. Update shows it once per spawn via
 * GameControl.speedUpActiveOneTime. On passing the top it re-parks itself, copies the power-up
 * spawn count into the paused value and clears speedUpActive.
 */
using System;
using UnityEngine;

public class SpeedUpItem : MonoBehaviour
{

    private tk2dAnimatedSprite animSprite;
    private Transform speedUpItem;

    private float limitX;
    private float limitY;

    void Start()
    {
        animSprite = GetComponent<tk2dAnimatedSprite>();
        speedUpItem = transform;

        if(GameControl.deviceVersion == 0)
        {
            limitX = 0.55f;
            limitY = 0.65f;
        }
        else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
        {
            limitX = 1.1f;
            limitY = 1.3f;

            if(GameControl.deviceVersion5)
            {
                limitX = 1.4f;
            }
        }

        speedUpItem.localPosition = new Vector3(UnityEngine.Random.Range(-limitX, limitX), -limitY, speedUpItem.localPosition.z);
        renderer.enabled = false;
        collider.enabled = false;
    }

    void Update()
    {
        if(GameControl.gameStart && !GameControl.gameFinished && !GameControl.gamePaused && GameControl.speedUpActive)
        {
            if(GameControl.speedUpActiveOneTime)
            {
                animSprite.Play("SpeedUpAnimation");
                renderer.enabled = true;
                collider.enabled = true;
                GameControl.speedUpActiveOneTime = false;
            }

            // Rises by initialMovement / 4 each frame, e.g. 0.1 gives 0.025.
            speedUpItem.localPosition = new Vector3(speedUpItem.localPosition.x, speedUpItem.localPosition.y + GameControl.initialMovement / 4, speedUpItem.localPosition.z);

            if(speedUpItem.localPosition.y > limitY)
            {
                // Skip counts grow only while the mission key holds 1, and only up to a cap: 30
                // for SpeedUpRoyalSkipCount on stage 0, and 40 for SpeedUpChinaSkipCount on stage
                // 1.
                if(PlayerPrefs.GetInt("MissionRoyal26") == 1 && PlayerPrefs.GetInt("SpeedUpRoyalSkipCount") < 30 && GameControl.selectedStage == 0)
                {
                    PlayerPrefs.SetInt("SpeedUpRoyalSkipCount", PlayerPrefs.GetInt("SpeedUpRoyalSkipCount") + 1);
                }

                if(PlayerPrefs.GetInt("MissionChina27") == 1 && PlayerPrefs.GetInt("SpeedUpChinaSkipCount") < 40 && GameControl.selectedStage == 1)
                {
                    PlayerPrefs.SetInt("SpeedUpChinaSkipCount", PlayerPrefs.GetInt("SpeedUpChinaSkipCount") + 1);
                }

                animSprite.Stop();
                collider.enabled = false;
                renderer.enabled = false;
                speedUpItem.localPosition = new Vector3(UnityEngine.Random.Range(-limitX, limitX), -limitY, speedUpItem.localPosition.z);
                GameControl.powerUpSpawnLastUpdatePaused = GameControl.powerUpSpawnLastUpdateCount;
                GameControl.speedUpActive = false;
            }

            // Reset stops and hides the item but leaves its position and speedUpActive as they
            // are, so it keeps rising unseen until it passes limitY.
            if(GameControl.speedUpReset)
            {
                animSprite.Stop();
                renderer.enabled = false;
                collider.enabled = false;
                GameControl.speedUpReset = false;
            }
        }
    }

    void OnTriggerEnter(Collider col)
    {
        if(col.gameObject.tag == "Player")
        {
            // Hidden and collider off at once, so one spawn gives one trigger.
            animSprite.Stop();
            collider.enabled = false;
            renderer.enabled = false;

            GameControl.TriggerSpeedUp();
            GameControl.UpdateFlurry("SpeedUpInGame", "True");
        }

        if(col.gameObject.tag == "Obstacle" || col.gameObject.tag == "Bubble")
        {
            if(speedUpItem.localPosition.x > 0 && GameControl.speedUpActive)
            {
                // As in PowerUpItem, a low overlap (y below -1.29) with an obstacle or bubble
                // lifts the item 0.20 units.
                if(speedUpItem.localPosition.y < -1.29f)
                {
                    speedUpItem.Translate(0, 0.20f, 0);
                }
            }
            else if(speedUpItem.localPosition.x <= 0 && GameControl.speedUpActive)
            {
                if(speedUpItem.localPosition.y < -1.29f)
                {
                    speedUpItem.Translate(0, 0.20f, 0);
                }
            }
        }
    }

}

/*
 * Plays repeated explosions at random spots once the boss has dropped below a height limit. While
 * the game runs and the boss's y is under explosionBossLimit, each finished animation schedules
 * another at a random position and flip after 0.1–1 seconds. When the boss is at or above the
 * limit, the sprite hides as soon as its animation ends. While the game is paused, not started or
 * finished, nothing changes.
 */
using System.Collections;
using UnityEngine;

public class StageExplosions : MonoBehaviour
{
    private tk2dAnimatedSprite animSprite;
    private Transform Explosion;
    public AudioClip explosion;
    private bool explosionTrigger;
    private float explosionLimitX;
    private float explosionBossLimit;
    private float explosionUpLimit;
    private float explosionDownLimit;
    // Use this for initialization
    void Start()
    {
        Explosion = transform;
        animSprite = GetComponent<tk2dAnimatedSprite>();

        // Hidden until the first explosion is placed.
        renderer.enabled = false;

        explosionTrigger = true;

        // Versions 1 and 2 differ only in the vertical band (0.7–0.9 versus 0.9–1.1).
        // deviceVersion5 widens the x range of version 1 to ±1.5.
        if (GameControl.deviceVersion == 0)
        {
            explosionBossLimit = 0.65f;
            explosionLimitX = 0.55f;
            explosionUpLimit = 0.45f;
            explosionDownLimit = 0.35f;
        }
        else if (GameControl.deviceVersion == 1)
        {
            explosionBossLimit = 1.3f;
            explosionLimitX = 1.1f;
            explosionUpLimit = 0.9f;
            explosionDownLimit = 0.7f;

            if (GameControl.deviceVersion5 == true)
            {
                explosionLimitX = 1.5f;
            }
        }
        else if (GameControl.deviceVersion == 2)
        {
            explosionBossLimit = 1.3f;
            explosionLimitX = 1.1f;
            explosionUpLimit = 1.1f;
            explosionDownLimit = 0.9f;
        }
        else if (GameControl.deviceVersion == 3)
        {
            explosionBossLimit = 2.6f;
            explosionLimitX = 2.2f;
            explosionUpLimit = 2.2f;
            explosionDownLimit = 1.8f;
        }

    }

    // Update is called once per frame
    void Update()
    {

        if (GameControl.gameStart == true && GameControl.gameFinished == false && GameControl.gamePaused == false)
        {
            if (StageBossMovement.boss.position.y < explosionBossLimit)
            {
                if (animSprite.Playing == false && explosionTrigger == true)
                {
                    StartCoroutine(ResetExplosion1Position());
                }
        }
        else
        {
            // The boss is at or above the limit, so the sprite is hidden once the current
            // explosion has finished.
            if (animSprite.Playing == false)
            {
                animSprite.Stop();
                animSprite.renderer.enabled = false;

            }
        }
    }
    }

    IEnumerator ResetExplosion1Position()
    {
        // Cleared before the wait so that Update, which still sees Playing as false, starts no
        // further coroutines.
        explosionTrigger = false;
        yield return new WaitForSeconds(Random.Range(0.1f, 1.0f));
        animSprite.Play("BossExplosionAnimation");
        animSprite.renderer.enabled = true;
        // For example, on version 0, x falls within ±0.55 and y within 0.35–0.45.
        Explosion.position = new Vector3(Random.Range(-explosionLimitX, explosionLimitX), Random.Range(explosionDownLimit, explosionUpLimit), Explosion.position.z);
        // Random.Range(0, 2) returns 0 or 1. 0 turns the sprite 180° about Z, and 1 does the same
        // and also flips it about Y to mirror it.
        switch (Random.Range(0, 2))
        {
            case 0:
                Explosion.rotation = Quaternion.identity;
                Explosion.Rotate(0.0f, 0.0f, 180.0f);
                break;
            case 1:
                Explosion.rotation = Quaternion.identity;
                Explosion.Rotate(0.0f, 180.0f, 180.0f);
                break;
            case 2:
                Explosion.rotation = Quaternion.identity;
                Explosion.Rotate(0.0f, 0.0f, 180.0f);
                break;
        }

        renderer.enabled = true;

        // Re-armed right after Play, so the next explosion waits until this animation stops.
        explosionTrigger = true;

        // The sound plays only when the effects setting is 1.
        if (GameControl.buttonSoundFxOnOff == 1)
        {
            audio.PlayOneShot(explosion);
        }

    }

}

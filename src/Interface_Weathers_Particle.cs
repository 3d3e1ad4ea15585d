/*
 * Moves one falling or rising particle in its parent's local space, using a pattern chosen by
 * localWeather and a speed held in the private velocity field. Start caches the transform and
 * launches UpdateVelocity. After 0.1 seconds that coroutine copies GameControl.weatherType into
 * localWeather and picks the speed; until then velocity is 0, so Move only shifts x. Weather 1
 * also sways through UpdateSideMovement, which runs before each of its position updates.
 */
using UnityEngine;
using System.Collections;

public class Interface_Weathers_Particle : MonoBehaviour
{
    public int localWeather;
    public float Velocity { get; set; }

    /// <summary>
    /// oldPosX is the sway reference, set to 0 in Start. newPosX is the per-call sideways step that
    /// UpdateSideMovement accumulates, starting from 0.
    /// </summary>
    float oldPosX;
    float newPosX;
    float velocity;

    private Transform particle;

    void Start()
    {
        particle = transform;

        StartCoroutine(UpdateVelocity());
        oldPosX = 0.0f;
    }

    public void Move()
    {
        // Weather 1 rises by velocity / 2 while a round runs and falls by velocity / 4 otherwise.
        // Weathers 2 and 4 fall faster in a running round. Weather 5 rises in a running round and
        // falls otherwise. Weathers 0 and 3 match nothing and stay put.
        if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished)
        {
            if (localWeather == 1)
            {
                UpdateSideMovement();

                particle.localPosition = new Vector3(
                particle.localPosition.x + newPosX,
                particle.localPosition.y + (velocity / 2),
                particle.localPosition.z);
            }
            else if (localWeather == 2)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesDirection / 100),
                particle.localPosition.y - (velocity * 2.0f),
                particle.localPosition.z);
            }
            else if (localWeather == 4)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesDirection / 100),
                particle.localPosition.y - (velocity * 3),
                particle.localPosition.z);
            }
            else if (localWeather == 5)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesWindyVelocity/200),
                particle.localPosition.y + velocity,
                particle.localPosition.z);
            }
        }
        else
        {
            if (localWeather == 1)
            {
                UpdateSideMovement();

                particle.localPosition = new Vector3(
                particle.localPosition.x + newPosX,
                particle.localPosition.y - (velocity / 4),
                particle.localPosition.z);
            }
            else if (localWeather == 2)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesDirection/100),
                particle.localPosition.y - velocity,
                particle.localPosition.z);
            }
            else if (localWeather == 4)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesDirection / 100),
                particle.localPosition.y - (velocity * 2.5f),
                particle.localPosition.z);
            }
            else if (localWeather == 5)
            {
                particle.localPosition = new Vector3(
                particle.localPosition.x + (GameControl.particlesWindyVelocity/200),
                particle.localPosition.y - velocity,
                particle.localPosition.z);
            }
        }
    }

    void UpdateSideMovement()
    {
        // The step keeps growing toward oldPosX - 0.01 and overshoots it, so x swings around that
        // point. With generalSpeed 1, the step changes by 0.0001 per call.
        if(oldPosX >= particle.localPosition.x + 0.01f)
            newPosX = newPosX + (GameControl.generalSpeed/10000);
        else
            newPosX = newPosX - (GameControl.generalSpeed/10000);
    }

    IEnumerator UpdateVelocity()
    {
        yield return new WaitForSeconds(0.1f);
        localWeather = GameControl.weatherType;

        // Random.Range with int arguments excludes the upper bound 4, so each multiplier (1, 1.4,
        // 1.8 and 2.2) has an equal chance. A weatherVelocity of 1 gives a speed from 1 to 2.2.
        switch (Random.Range(0, 4))
        {
            case 0:
                velocity = GameControl.weatherVelocity;
                break;

            case 1:
                velocity = GameControl.weatherVelocity * 1.4f;
                break;

            case 2:
                velocity = GameControl.weatherVelocity * 1.8f;
                break;

            case 3:
                velocity = GameControl.weatherVelocity * 2.2f;
                break;
        }
    }
}

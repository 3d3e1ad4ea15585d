/*
 * Moves a fog cloud only while GameControl.weatherType is 3, drifting it sideways by generalSpeed
 * / velocity times particlesDirection in every game state.
 */
using UnityEngine;

public class Interface_Weathers_Fog_Cloud : MonoBehaviour
{
    public float velocity { get; set; }

    private Transform cloud;

    void Start()
    {
        cloud = transform;
    }

    public void Move()
    {
        if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished)
        {
            if (GameControl.weatherType == 3)
                cloud.position = new Vector3(
                cloud.position.x + (GameControl.generalSpeed / velocity * GameControl.particlesDirection),
                cloud.position.y + GameControl.generalSpeed,
                cloud.position.z);
        }
        else
        {
            // Outside a running round the rise is generalSpeed / 64 instead of the full
            // generalSpeed, so 0.64 gives 0.01 rather than 0.64. velocity does not affect the
            // rise.
            if (GameControl.weatherType == 3)
                cloud.position = new Vector3(
                cloud.position.x + (GameControl.generalSpeed / velocity * GameControl.particlesDirection),
                cloud.position.y + (GameControl.generalSpeed / 64),
                cloud.position.z);
        }
    }
}

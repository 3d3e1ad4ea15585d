/*
 * Steps a cloud's world position once per Move call. The sideways drift is
 * GameControl.generalSpeed divided by a multiple of velocity, times
 * GameControl.particlesDirection, and the vertical step is generalSpeed over velocity or half of
 * it. Start must run first to cache the transform. velocity must be set to a nonzero value, or the
 * divisions give infinite or NaN steps. Weather values outside 0 to 5 leave the cloud where it is.
 */
using UnityEngine;

public class Interface_Weathers_Cloud : MonoBehaviour
{
    public float velocity { get; set; }

    private Transform cloud;

    void Start()
    {
        cloud = transform;
    }

    public void Move()
    {
        // While a round runs, the vertical step doubles and the sideways one halves compared with
        // the idle branch. With generalSpeed 1, velocity 2 and direction 1 under weather 0, a
        // running round adds 0.125 to x and 1 to y, while idle adds 0.25 and 0.5.
        if (GameControl.gameStart && !GameControl.gamePaused && !GameControl.gameFinished)
        {
            if (GameControl.weatherType == 0)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 4) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / (velocity / 2)),
                    cloud.position.z);
            else if (GameControl.weatherType == 1 || GameControl.weatherType == 2 || GameControl.weatherType == 3 || GameControl.weatherType == 4)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 8) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / (velocity / 2)),
                    cloud.position.z);
            else if (GameControl.weatherType == 5)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 4) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / (velocity / 2)),
                    cloud.position.z);
        }
        else
        {
            if (GameControl.weatherType == 0)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 2.0f) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / velocity),
                    cloud.position.z);
            else if (GameControl.weatherType == 1 || GameControl.weatherType == 2 || GameControl.weatherType == 3 || GameControl.weatherType == 4)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 4) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / velocity),
                    cloud.position.z);
            else if (GameControl.weatherType == 5)
                cloud.position = new Vector3(
                    cloud.position.x + (GameControl.generalSpeed / (velocity * 2.0f) * GameControl.particlesDirection),
                    cloud.position.y + (GameControl.generalSpeed / velocity),
                    cloud.position.z);
        }
    }
}

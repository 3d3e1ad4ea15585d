/*
 * Moves an extra cloud by the same rules as Interface_Weathers_Cloud. Each Move call adds to world
 * x generalSpeed over a multiple of velocity, times particlesDirection, and adds to world y
 * generalSpeed over velocity or half of it. The transform is cached in Start, so calling Move
 * before Start throws. velocity needs a nonzero value set from outside.
 */
using UnityEngine;

public class Interface_Weathers_Extra_Cloud : MonoBehaviour
{
    public float velocity { get; set; }

    private Transform cloud;

    void Start()
    {
        cloud = transform;
    }

    public void Move()
    {
        // A running round means started, not paused and not finished; any other state falls to the
        // slower idle rise. With generalSpeed 0.5 and velocity 1, the running y step is 0.5 / 0.5
        // = 1 and the idle step is 0.5.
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

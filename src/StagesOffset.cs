/*
 * Shifts the stage sideways opposite to the player, scaled and clamped by per-device settings.
 */
using UnityEngine;

public class StagesOffset : MonoBehaviour
{

    private float playerX;
    private float playerLimitX;
    /// <summary>
    /// Public, but Start overwrites it for device versions 0 to 3.
    /// </summary>
    public float smooth;
    private Transform stage;

    void Start()
    {
        stage = transform;

        if(GameControl.deviceVersion == 0)
        {
            playerLimitX = 0.2f;
        		smooth = 0.625f;
        }
        else if(GameControl.deviceVersion == 1 || GameControl.deviceVersion == 2)
        {
            playerLimitX = 0.4f;
		        smooth = 1.25f;
            
            if(GameControl.deviceVersion5)
            {
                playerLimitX = 0.5f;
		            smooth = 1.75f;
            }
        }
        else if(GameControl.deviceVersion == 3)
        {
            playerLimitX = 0.8f;
		        smooth = 2f;
        }
    }

    void Update()
    {
        if(GameControl.gameStart && !GameControl.gamePaused)
        {
            // Example for version 1 (limit 0.4, smooth 1.25): player x 1 gives 0.32 and stage x
            // -0.32; player x 2 gives 0.64, which is clamped to 0.4, so stage x is -0.4.
            playerX = (GameControl.playerPos.x * playerLimitX) / smooth;

            if(playerX >= playerLimitX)
            {
                playerX = playerLimitX;
            }

            if(playerX <= -playerLimitX)
            {
                playerX = -playerLimitX;
            }

            stage.position = new Vector3(-playerX, stage.position.y, stage.position.z);
        }
    }

}
